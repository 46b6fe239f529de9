/*
 * Runs login requests through the real container against FakeSessionStore. The constructor queues
 * a version-check reply because the handler's first request is the version check. Each test then
 * queues the login reply, so Sent[0] is the version check and Sent[1] the login. Each test gets a
 * new instance, with its own queue, container and store.
 */
using System;
using Castle.Windsor;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.Protobuf.Protocol;
using Xunit;
using Exception = System.Exception;
using LoginRequest = Dalsavik.IM.Model.Requests.LoginRequest;

namespace Dalsavik.IM.Tests
{
    /// <summary>
    /// LoginRequest through RequestExecutor and LoginHandler (which first checks the protocol
    /// version), over sessions that answer from queued replies.
    /// </summary>
    public class LoginHandlerTests : IDisposable
    {
        private readonly FakeSessionStore m_sessions = new FakeSessionStore();
        private readonly IWindsorContainer m_container;
        private readonly IRequestExecutor m_executor;

        public LoginHandlerTests()
        {
            m_container = IMContainer.Create(m_sessions);
            m_executor = m_container.Resolve<IRequestExecutor>();
            // This reply carries the session manager address that the success test later expects
            // to find in ServerHost.
            m_sessions.Replies.Enqueue(FakeSessionStore.Reply(DalsavikResponse.VersionCheckedResponse,
                VersionCheckedResponse.CreateBuilder().SetSessionManagerPublicAddress("127.0.0.1").Build()));
        }

        public void Dispose()
        {
            m_container.Dispose();
        }

        private LoginResult Login()
        {
            // The credentials are fixed; only the queued replies vary between tests.
            return m_executor.Dispatch<LoginResult>(new LoginRequest { Login = "ann@example.org", Password = new byte[] { 1 }, DeviceID = "device", Presence = PresenceType.AVAILABLE });
        }

        [Fact]
        public void Login_returns_the_mapped_session_and_keeps_the_token()
        {
            Guid userId = Guid.NewGuid(), sessionId = Guid.NewGuid();
            // The ids travel as byte strings, and SetFirstLogin(true) must come back as
            // AccountCreated.
            m_sessions.Replies.Enqueue(FakeSessionStore.Reply(DalsavikResponse.LoggedInResponse, LoggedInResponse.CreateBuilder()
                .SetUserId(userId.ToByteString()).SetSessionId(sessionId.ToByteString()).SetFirstLogin(true).Build()));

            LoginResult result = Login();

            Assert.Equal(userId, result.UserID);
            Assert.Equal(sessionId, result.SessionToken);
            Assert.True(result.AccountCreated);
            // The handler copies the address from the version-check reply onto the store's
            // ServerHost.
            Assert.Equal("127.0.0.1", m_sessions.ServerHost);
            // The session token is also kept in IUserSessionHolder, which the container hands out
            // to other users of the session.
            Assert.Equal(sessionId, m_container.Resolve<IUserSessionHolder>().SessionToken);
            Assert.True(m_sessions.Sent[1].HasExtension(DalsavikRequest.LoginRequest));
        }

        [Theory]
        [InlineData(LoginFailedError.Types.LoginFailedCause.AUTHENTICATION_FAILED, typeof(AuthenticationFailedException))]
        [InlineData(LoginFailedError.Types.LoginFailedCause.BAD_PROTOCOL_VERSION, typeof(OutdatedProtocolException))]
        [InlineData(LoginFailedError.Types.LoginFailedCause.NOT_ACTIVATED_ACCOUNT, typeof(AccountNotActivatedException))]
        [InlineData(LoginFailedError.Types.LoginFailedCause.USER_ALREADY_LOGGED, typeof(AlreadyConnectedException))]
        [InlineData(LoginFailedError.Types.LoginFailedCause.EXPIRED_TOKEN, typeof(InvalidTokenException))]
        [InlineData(LoginFailedError.Types.LoginFailedCause.TIMEOUT, typeof(TimeOutException))]
        [InlineData(LoginFailedError.Types.LoginFailedCause.TECHNICAL, typeof(TechnicalException))]
        public void Login_failure_cause_becomes_its_IM_exception_and_ends_the_session(object cause, Type expected)
        {
            // The cause arrives from InlineData as object and is cast back to the protocol enum.
            LoginFailedError failure = LoginFailedError.CreateBuilder().SetCause((LoginFailedError.Types.LoginFailedCause)cause).Build();
            // An ErrorResponse has no login extension, so the fake throws
            // RequestExpectationException carrying it. The login must then turn the
            // LoginFailedError cause inside that reply into the expected exception type.
            m_sessions.Replies.Enqueue(FakeSessionStore.Reply(DalsavikResponse.ErrorResponse,
                ErrorResponse.CreateBuilder().SetExtension(DalsavikResponse.LoginFailedError, failure).Build()));

            Exception thrown = Record.Exception(() => Login());

            Assert.IsType(expected, thrown);
            // Every failure cause must also end the session.
            Assert.True(m_sessions.Ended);
        }
    }
}
