/*
 * Fetches the server's contact list and replaces the local contacts with it. Handle opens a
 * session only for the network call in DoLoad, then disposes it, flushes the repository, maps each
 * protocol contact to a domain contact through AutoMapper and adds them. The same list that is
 * stored is returned in the result.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using Contact = Dalsavik.IM.Model.Domain.Contact;
using LoadContactsRequest = Dalsavik.IM.Model.Requests.LoadContactsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    /// <summary>
    /// Replaces the local contact list with the server's.
    /// </summary>
    internal class LoadContactsHandler : RequestHandler<LoadContactsRequest, ContactsLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IContactRepository m_repository;

        public LoadContactsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IContactRepository repository)
        {
            this.m_sessionStore = sessionStore;
            this.m_mappingEngine = mappingEngine;
            this.m_repository = repository;
        }

        public override Response Handle(LoadContactsRequest request)
        {
            IEnumerable<Dalsavik.Protobuf.Protocol.Contact> protobufContacts;

            using (var session = m_sessionStore.OpenSession())
            {
                // This enumerable is read only after the session has been disposed, so it must not
                // depend on the open session.
                protobufContacts = DoLoad(session, request);
            }

            // The flush happens before mapping, so an exception while mapping leaves the
            // repository empty. An empty reply also leaves it empty.
            m_repository.Flush();
            // ToList builds the list once, so the repository and the result hold the same contact
            // instances.
            var contacts = protobufContacts.Select(protobufContact => m_mappingEngine.Map<Contact>(protobufContact)).ToList();
            m_repository.Add(contacts);

            return new ContactsLoadedResult {Contacts = contacts};
        }

        /// <summary>
        /// This is virtual, so the server call can be replaced. It asks for a
        /// ContactsLoadedResponse and returns only its contact list.
        /// </summary>
        protected virtual IEnumerable<Dalsavik.Protobuf.Protocol.Contact> DoLoad(ISession session, LoadContactsRequest request)
        {
            var response = session.Request<ContactsLoadedResponse>(RequestBuilder.LoadContacts(), DalsavikResponse.ContactsLoadedResponse);
            return response.ContactsList;
        }
    }
}
