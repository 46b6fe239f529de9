/*
 * Searches contacts on the server with a single query and returns the matches as ShortProfile
 * objects. Handle opens a session, lets DoSearch send the query and wait for the typed reply, then
 * closes the session before mapping each contact through the mapping engine into the result list.
 */
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;
using SearchContactsRequest = Dalsavik.IM.Model.Requests.SearchContactsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on search a contact by name, mail or phonenumber.
	/// </summary>
	internal class SearchContactsHandler : RequestHandler<SearchContactsRequest, SearchContactsResult>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public SearchContactsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
		}

		public override Response Handle(SearchContactsRequest request)
		{
			ContactsFoundResponse response;
			// The session is disposed before mapping starts, so only the server round trip happens
			// while it is open.
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoSearch(session, request);
			}
			// An empty contacts list gives an empty, non-null profile list.
			var profiles = response.ContactsList.Select(contact => m_mappingEngine.Map<ShortProfile>(contact)).ToList();

			return new SearchContactsResult { Profiles = profiles };
		}

		/// <summary>
		/// Virtual, so a subclass can replace the server call while Handle keeps the session
		/// handling and the mapping.
		/// </summary>
		protected virtual ContactsFoundResponse DoSearch(ISession session, SearchContactsRequest request)
		{
			// The query text is passed unchanged, and the reply is expected to be of the
			// contacts-found type.
			var response = session.Request<ContactsFoundResponse>(RequestBuilder.SearchContacts(request.Query), DalsavikResponse.ContactsFoundResponse);
			return response;
		}
	}
}
