/*
 * Changes the user's password by sending the old and new passwords to the server in a one-way
 * request, inside a session that Handle opens and disposes.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers {
	
	internal class UpdatePasswordHandler : OneWayRequestHandler<UpdatePasswordRequest> {
		
		private readonly ISessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;

		public UpdatePasswordHandler(ISessionStore sessionStore, IUserSessionHolder sessionHolder) {
			m_sessionStore = sessionStore;
		    m_sessionHolder = sessionHolder;
		}

		/// <summary>
		/// An exception from the request propagates to the caller after the using block has
		/// disposed the session.
		/// </summary>
		public override void Handle(UpdatePasswordRequest request) {
			using (var session = m_sessionStore.OpenSession()) {
				DoUpdate(session, request);
			}
		}

        protected virtual void DoUpdate(Services.Session.ISession session, UpdatePasswordRequest request) {
            session.Request(RequestBuilder.ChangePassword(request.OldPassword, request.NewPassword));
        }
	}
}
