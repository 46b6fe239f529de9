/*
 * Sends a contact's edited profile fields to the server as a one-way request, so no reply is
 * awaited or returned. Handle opens and disposes the session around DoUpdate, which converts the
 * contact id to a ByteString and passes the nickname, country, city, company and job title through
 * unchanged.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers {
	
	internal class UpdateContactProfileHander : OneWayRequestHandler<UpdateContactProfileRequest> {
		
		private readonly ISessionStore m_sessionStore;

		public UpdateContactProfileHander(ISessionStore sessionStore) {
			m_sessionStore = sessionStore;
		}

		public override void Handle(UpdateContactProfileRequest request) {
			using (var session = m_sessionStore.OpenSession()) {
				DoUpdate(session, request);
			}
		}

        protected virtual void DoUpdate(Services.Session.ISession session, UpdateContactProfileRequest request) {
            session.Request(RequestBuilder.UpdateContactProfile(request.ContactId.ToByteString(), request.NickName, request.Country, request.City, request.Company, request.JobTitle));
        }
	}
}
