/*
 * Accepts a pending contact by sending the accept request over a server session. It maps the
 * server's reply to a domain Contact, adds that contact to the contact repository and returns it
 * in a ContactResult. The session is opened and disposed per call, and only the request/response
 * exchange happens inside it.
 */
using AutoMapper;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Contact = Dalsavik.IM.Model.Domain.Contact;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class AcceptContactHandler : RequestHandler<AcceptContactRequest, ContactResult>
	{
		private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IContactRepository m_contactRepository;

        public AcceptContactHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IContactRepository contactRepository)
		{
			m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_contactRepository = contactRepository;
		}

        public override Response Handle(AcceptContactRequest request)
        {
            ContactSubscriptionAcceptedResponse response = null;
            // The session is disposed before mapping, so mapping and storage run without holding
            // it open. If the request throws, nothing is mapped or stored.
            using (var session = m_sessionStore.OpenSession())
            {
                response = DoAccept(session, request);
            }

			Contact contact = this.m_mappingEngine.Map<Contact>(response);
            m_contactRepository.Add(contact);

            return new ContactResult
            {
                Contact = contact
            };
        }

		/// <summary>
		/// Virtual, so a subclass can override the exchange. The contact id is converted to a
		/// ByteString, and the reply is read as a ContactSubscriptionAcceptedResponse.
		/// </summary>
		protected virtual ContactSubscriptionAcceptedResponse DoAccept(ISession session, AcceptContactRequest request)
		{
			ContactSubscriptionAcceptedResponse response = session.Request<ContactSubscriptionAcceptedResponse>(RequestBuilder.AcceptContact(request.ContactId.ToByteString()), DalsavikResponse.ContactSubscriptionAcceptedResponse);

			return response;
		}
	}
}
