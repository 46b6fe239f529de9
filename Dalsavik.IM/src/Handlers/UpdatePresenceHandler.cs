/*
 * Sends a new presence status to the server and, once that request completes, stores the same
 * presence in the user session holder so local state matches what was sent.
 */
using Dalsavik.IM.API;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers {
	
	internal class UpdatePresenceHandler : OneWayRequestHandler<UpdatePresenceRequest> {
		private readonly ISessionStore m_sessionStore;
		private readonly IUserSessionHolder m_sessionHolder;

		public UpdatePresenceHandler(ISessionStore sessionStore, IUserSessionHolder sessionHolder) {
			m_sessionStore = sessionStore;
		    m_sessionHolder = sessionHolder;
		}
				
		public override void Handle(UpdatePresenceRequest request) {
			using (var session = m_sessionStore.OpenSession()) {
	            DoUpdate(session, request);	
			}

		    // This is set after the session is closed, so a failed request leaves the holder's
		    // previous presence in place.
		    m_sessionHolder.Presence = request.NewPresence;
		}

        protected virtual void DoUpdate(Services.Session.ISession session, UpdatePresenceRequest request) {
            // ToPresenceStatus converts the request's presence into the value that RequestBuilder
            // takes.
            session.Request(RequestBuilder.UpdatePresence(request.NewPresence.ToPresenceStatus()));
        }
	}
}
