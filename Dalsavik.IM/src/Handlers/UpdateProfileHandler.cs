/*
 * Pushes the user's own profile to the server as a one-way request. Handle owns the session, and
 * DoUpdate builds the message from the profile fields carried by the request.
 */
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers {
	
	internal class UpdateProfileHandler : OneWayRequestHandler<UpdateProfileRequest> {
		
		private readonly ISessionStore m_sessionStore;

		public UpdateProfileHandler(ISessionStore sessionStore) {
			m_sessionStore = sessionStore;
		}

		public override void Handle(UpdateProfileRequest request) {
			using (var session = m_sessionStore.OpenSession()) {
				DoUpdate(session, request);
			}
		}

        protected virtual void DoUpdate(Services.Session.ISession session, UpdateProfileRequest request) {
            var profile = request.Profile;

            // An empty Guid photo id is sent as an empty ByteString rather than as the bytes of
            // Guid.Empty, so a profile without a photo carries no photo id. Any other id is
            // converted with ToByteString.
            session.Request(RequestBuilder.UpdateProfile(profile.Nickname, profile.Firstname, profile.Lastname, 
                                                         profile.Status, profile.PhotoId == System.Guid.Empty ? ByteString.Empty : profile.PhotoId.ToByteString(), 
                                                         profile.Country, profile.City, profile.Company, profile.JobTitle));
        }
	}
}
