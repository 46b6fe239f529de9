/*
 * Requests a password reset for an e-mail address over an anonymous request. A server error reply
 * is turned into an exception: AccountNotActivatedException when the reply carries the
 * not-activated extension, and an UnexpectedException otherwise.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ResetPasswordRequest = Dalsavik.IM.Model.Requests.ResetPasswordRequest;

namespace Dalsavik.IM.Handlers
{
	///<summary>
	/// Handler on reset password
	///</summary>
	internal class ResetPasswordHandler : OneWayRequestHandler<ResetPasswordRequest>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public ResetPasswordHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override void Handle(ResetPasswordRequest request)
		{
			using (ISession session = m_sessionStore.OpenAnonymousRequest())
			{
				DoReset(session, request);
			}
		}

		protected virtual void DoReset(ISession session, ResetPasswordRequest request)
		{
			// HandleResetException is passed as the error callback that converts an error reply
			// into the exception.
			session.Request(RequestBuilder.ResetPassword(request.Email), HandleResetException);
		}

		protected virtual IMException HandleResetException(ErrorResponse response)
		{
			var error = response.GetExtension(DalsavikResponse.ErrorResponse);
			// The not-activated case is detected as an extension nested inside the general error
			// extension. Any other error falls through to the generic exception.
			if (error.HasExtension(DalsavikResponse.AccountNotActivatedErrorResponse))
			{
				return new AccountNotActivatedException();
			}
			return new UnexpectedException("Unable to reset password");
		}
	}
}
