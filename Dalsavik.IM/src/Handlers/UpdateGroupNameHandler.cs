/*
 * Renames a group on the server through a one-way request, then copies the new name onto the
 * caller's group object.
 */
using Dalsavik.IM.API;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers {
	
	internal class UpdateGroupNameHandler : OneWayRequestHandler<UpdateGroupNameRequest> {
		
		private readonly ISessionStore m_sessionStore;

		public UpdateGroupNameHandler(ISessionStore sessionStore) {
			m_sessionStore = sessionStore;
		}

		public override void Handle(UpdateGroupNameRequest request) {
			using (var session = m_sessionStore.OpenSession()) {
				DoUpdate(session, request);
			}

            // This runs only after DoUpdate returns and the session is closed, so if the request
            // throws, the group object keeps its old name.
            request.Group.Name = request.NewName;
		}

        protected virtual void DoUpdate(Services.Session.ISession session, UpdateGroupNameRequest request) {
            session.Request(RequestBuilder.ModifyGroup(request.Group.Id.Id.ToByteString(), request.NewName));
        }
	}
}
