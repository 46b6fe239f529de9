/*
 * Drives the presentation view models end to end against the messaging service that the
 * configuration points to. ByName runs the tests in name order, so the failed login comes before
 * any session is open. The shared Client fixture and the static ViewModelLocator.Instance carry
 * state from one test to the next, and test parallelization is turned off for the whole assembly,
 * so no other class touches that state at the same time. When a second party is needed, the test
 * builds its own Windsor container from the same messagingConfiguration section and signs in a
 * second session. It then waits on events, or on Client.Until, for the view models to show what
 * that session did.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Castle.Windsor;
using Dalsavik.IM;
using Dalsavik.IM.API;
using Dalsavik.IM.Configuration;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Presentation.Tools;
using Dalsavik.Tools.Threading;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalsavik.Presentation.Tests
{
    /// <summary>
    /// Runs the tests of a class in the order of their names (the wrong password comes before
    /// the login that the others share).
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        /// <summary>
        /// Sorts by the test method name alone with OrderBy, which keeps equal keys in input order.
        /// The A_ to E_ prefixes therefore set the order, and a new test that must run before the
        /// shared login needs a name that sorts before B_.
        /// </summary>
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }

    /// <summary>
    /// The orderer is named by type and assembly strings, so renaming ByName, its namespace or the
    /// test assembly breaks the lookup without any compile error.
    /// </summary>
    [TestCaseOrderer("Dalsavik.Presentation.Tests.ByName", "Dalsavik.Presentation.Tests")]
    public class PresentationTests : IClassFixture<Client>
    {
        /// <summary>
        /// xUnit creates one fixture instance for the whole class, so whatever session state it
        /// holds carries over between tests.
        /// </summary>
        private readonly Client m_client;

        public PresentationTests(Client client)
        {
            m_client = client;
        }

        [Fact]
        public void A_Login_WithAWrongPassword_ShowsTheLoginError()
        {
            // This is the locator's shared Login view model, the same instance test B reads after
            // its login, so this test has to run while no session exists.
            var login = ViewModelLocator.Instance.Login;
            login.UserLogin = "alice@dalsavik.test";
            login.Password = "wrong";
            login.Login();
            // The error is set asynchronously, so the test first waits for ErrorCode to leave None
            // and only then checks which error it is.
            Client.Until(() => login.ErrorCode != LoginError.None);
            Assert.Equal(LoginError.BadloginError, login.ErrorCode);
            // A failed login must leave no session behind.
            Assert.Null(ViewModelLocator.DalsavikSession);
        }

        [Fact]
        public void B_Login_OpensTheSession()
        {
            m_client.LogIn();
            Assert.Equal(LoginError.None, ViewModelLocator.Instance.Login.ErrorCode);
            // A non-empty UserID in the profile shows that the login went far enough to fill the
            // profile.
            Assert.NotEqual(Guid.Empty, ViewModelLocator.Instance.Profile.UserID);
        }

        [Fact]
        public void C_Meetings_ChatMessageReachesTheOtherUser()
        {
            m_client.LogIn();
            var bob = new WindsorContainer();
            // The as-cast yields null when the section is not IMSettings, so this second container
            // depends on the configuration holding that section type.
            bob.Install(new IMInstaller(ViewModelLocator.DalsavikConfiguration.GetSection("messagingConfiguration") as IMSettings));
            var received = new ManualResetEvent(false);
            var meetings = bob.Resolve<IMeetingsService>();
            // Either the added or the updated notification can carry the meeting, so one handler
            // serves both. It signals as soon as any meeting's last event holds the text sent
            // below, and the null checks skip meetings with no last event or no attributes.
            EventHandler<Dalsavik.IM.Model.Notifications.NotificationEventArgs<Dalsavik.IM.Model.Notifications.MeetingsNotification>> seen = (s, e) =>
            {
                if (e.Notification.Meetings.Any(m => m.LastEvent != null && m.LastEvent.Attributes != null && m.LastEvent.Attributes.ContainsValue("hello bob")))
                {
                    received.Set();
                }
            };
            // The handlers are attached before the second user signs in, so a notification that
            // arrives right after that login is still seen.
            meetings.OnMeetingsAdded += seen;
            meetings.OnMeetingsUpdated += seen;
            var bobIn = new ManualResetEvent(false);
            var bobId = Guid.Empty;
            // The callback writes bobId before setting bobIn, so once the wait below returns the
            // id is already filled.
            bob.Resolve<IAuthenticationService>().Login("bob@dalsavik.test", PasswordEncrypter.GetEncyption("bob-pass"), "bob-device", PresenceType.AVAILABLE, r =>
            {
                bobId = r.Result.UserID;
                bobIn.Set();
            });
            // Every wait here is limited to 20 seconds, and a false WaitOne fails the test instead
            // of hanging it.
            Assert.True(bobIn.WaitOne(20000));

            // On the UI thread, as the chat command runs it: the meeting's contact list is filled there.
            UIMeeting meeting = null;
            UIDispatcherHelper.CheckInvokeOnUI(() => meeting = ViewModelLocator.Instance.Meetings.CreateMeeting(new List<Guid> { bobId }, null));
            Assert.NotNull(meeting);
            // What the chat's SendMessage command calls: UIMeetingDetails has a WPF view and does not
            // load under Mono.
            meeting.Infos.SendMessage("hello bob", r => { });

            // The send callback is ignored. The test passes only when the other session's handler
            // sees the text within 20 seconds.
            Assert.True(received.WaitOne(20000));
        }

        [Fact]
        public void D_Registration_RulesRejectAnInvalidEmailAndAWeakPassword()
        {
            // The registration view model reports each property's error through its string
            // indexer, and null or empty means the rule passes.
            var registration = ViewModelLocator.Instance.Registration;
            registration.Email = "not-an-email";
            registration.Password = "abc";
            Assert.False(string.IsNullOrEmpty(registration["Email"]));
            Assert.False(string.IsNullOrEmpty(registration["Password"]));

            // Valid values must clear both errors, which shows that each rule is evaluated again
            // on every assignment.
            registration.Email = "dave@dalsavik.test";
            registration.Password = "strong-pass";
            Assert.True(string.IsNullOrEmpty(registration["Email"]));
            Assert.True(string.IsNullOrEmpty(registration["Password"]));

            // The confirmation is checked again when the password changes after it.
            registration.PasswordCheck = "strong-pass";
            registration.Password = "other-pass";
            Assert.False(string.IsNullOrEmpty(registration["PasswordCheck"]));
        }

        [Fact]
        public void E_Groups_ARenameFromAnotherSessionReachesTheCustomGroup()
        {
            m_client.LogIn();
            // A second session of the same account, under another device name, makes the change
            // that the view models must pick up through notifications.
            var other = new WindsorContainer();
            other.Install(new IMInstaller(ViewModelLocator.DalsavikConfiguration.GetSection("messagingConfiguration") as IMSettings));
            // An AutoResetEvent resets after each successful wait, so one event serves both the
            // login and the group creation. A ManualResetEvent would let the second wait pass at
            // once.
            var done = new AutoResetEvent(false);
            other.Resolve<IAuthenticationService>().Login("alice@dalsavik.test", PasswordEncrypter.GetEncyption("alice-pass"), "alice-other", PresenceType.AVAILABLE, r => done.Set());
            Assert.True(done.WaitOne(20000));
            IGroup group = null;
            // group is written before done is set, so it is filled once the wait returns.
            other.Resolve<IGroupService>().AddGroup("Friends", r => { group = r.Result.Group; done.Set(); });
            Assert.True(done.WaitOne(20000));
            // The group has to reach the view model first. Otherwise GetGroup in the final wait
            // could return null, and reading Name would throw inside the predicate.
            Client.Until(() => ViewModelLocator.Instance.Groups.GetGroup(group.Id) != null);

            // The rename callback is ignored; the test only checks that the new name arrives in
            // the view model.
            group.UpdateName("Pals", r => { });

            Client.Until(() => ViewModelLocator.Instance.Groups.GetGroup(group.Id).Name == "Pals");
        }
    }
}
