/*
 * Subscribes to a contact on the server, maps the reply into a domain contact, adds it to the
 * contact repository and returns it. Handle opens a session only for the call to the overridable
 * DoAdd, then does the mapping outside it. When the contact is not in the default group, Handle
 * also maps a short profile from the reply. AfterHandle publishes a contact-added monitor event
 * only when that profile was set. The handler keeps per-request state in fields, so Handle must
 * run before AfterHandle for the same request.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using AutoMapper;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Engine.DataStore;
using Contact = Dalsavik.IM.Model.Domain.Contact;
using Response = Dalsavik.IM.Engine.Execution.Response;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;


namespace Dalsavik.IM.Handlers
{
    internal class AddContactHandler : RequestHandler<AddContactRequest, ContactResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IContactRepository m_repository;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IMonitoringEngine m_monitoringEngine;
        /// <summary>
        /// Set by Handle only for contacts outside the default group. A non-null value is what
        /// makes AfterHandle publish.
        /// </summary>
        private ShortProfile m_profile;
        /// <summary>
        /// The contact mapped by the last Handle call. AfterHandle reads its group id for the
        /// event.
        /// </summary>
        private Contact m_contact;

        public AddContactHandler(ISessionStore sessionStore, IContactRepository repository, IMappingEngine mappingEngine, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
            m_repository = repository;
            m_mappingEngine = mappingEngine;
            m_monitoringEngine = monitoringEngine;            
        }

               
        public override Response Handle(AddContactRequest request)
        {
            ContactSubscribedResponse pbResponse;
            // The session is disposed as soon as the reply arrives, and mapping and storage happen
            // after it closes.
            using (var session = m_sessionStore.OpenSession())
            {
                pbResponse = DoAdd(session, request);
            }

            m_contact = m_mappingEngine.Map<Contact>(pbResponse);

            // Contacts in the default group get no profile, so AfterHandle publishes no monitor
            // event for them.
            if (m_contact.GroupId != Groups.Default)
            {
                m_profile = m_mappingEngine.Map<ShortProfile>(pbResponse.Contact);
            }

            m_repository.Add(m_contact);
            return new ContactResult {Contact = m_contact};
        }


        public override void AfterHandle(AddContactRequest request)
        {
            if (m_profile != null)
            {                
                m_monitoringEngine.Publish(new ContactAddedMonitorEvent()
                {
                    Contact = m_profile,
                    GroupId = m_contact.GroupId
                });
            }            
        }

        protected virtual ContactSubscribedResponse DoAdd(ISession session, AddContactRequest request)
        {
            // The user id goes out as a protobuf byte string, and ContactSubscribedResponse is
            // named as the expected reply type.
            var pbResponse = session.Request<ContactSubscribedResponse>(RequestBuilder.SubscribeContact(request.UserId.ToByteString()), DalsavikResponse.ContactSubscribedResponse);
            return pbResponse;
        }        
    }
}
