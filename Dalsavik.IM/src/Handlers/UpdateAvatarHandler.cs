/*
 * Handles an avatar update by opening a session, sending the new avatar to the server and waiting
 * for the matching reply, then mapping the returned photo id into a GuidResult. Handle owns the
 * session's lifetime, while the virtual DoUpdate only uses the session it is given.
 */
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.IM.Model.Requests;
using Dalsavik.Protobuf.Protocol;
using UpdateAvatarRequest = Dalsavik.IM.Model.Requests.UpdateAvatarRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers {
	
	internal class UpdateAvatarHandler : RequestHandler<UpdateAvatarRequest, GuidResult> {
		
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;

		public UpdateAvatarHandler(ISessionStore sessionStore, IMappingEngine mappingEngine) {
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
		}

		public override Response Handle(UpdateAvatarRequest request) {
            AvatarUpdatedResponse response;
			
			using (var session = m_sessionStore.OpenSession()) {
				response = DoUpdate(session, request);
			}
			
			// The response is a local captured inside the using block, so it is mapped only after
			// the session has been disposed.
			return new GuidResult() {
                Guid = m_mappingEngine.Map<System.Guid>(response.PhotoId)
			};
		}

        protected virtual AvatarUpdatedResponse DoUpdate(Services.Session.ISession session, UpdateAvatarRequest request) {
            // Blocks until a reply of the AvatarUpdatedResponse type arrives, with 45000 passed as
            // the wait limit.
            AvatarUpdatedResponse response = session.Request<AvatarUpdatedResponse>(RequestBuilder.UpdateAvatar(request.Avatar), DalsavikResponse.AvatarUpdatedResponse,45000);
            return response;
        }
	}
}
