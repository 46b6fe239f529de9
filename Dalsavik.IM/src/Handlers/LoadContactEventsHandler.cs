/*
 * Fetches the user's contact events from the server and turns them into domain events stored in
 * the events repository. Handle opens a session only long enough for DoLoad to send the request,
 * then maps each of the five event lists in the response to its domain type. The mapped events are
 * joined into one list, which is handed to the repository and returned in the result. DoLoad is
 * virtual, so a subclass can supply the response without the network call.
 */
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services.Session;
using AutoMapper;
using Dalsavik.Protobuf.Protocol;
using LoadContactEventsRequest = Dalsavik.IM.Model.Requests.LoadContactEventsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class LoadContactEventsHandler : RequestHandler<LoadContactEventsRequest, ContactEventsLoadedResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IContactEventsRepository m_ContactContactEventsRepository;

		public LoadContactEventsHandler(ISessionStore sessionStore, IMappingEngine mappingEngine, IContactEventsRepository contactContactEventsRepository)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
			m_ContactContactEventsRepository = contactContactEventsRepository;
		}

		public override Response Handle(LoadContactEventsRequest request)
		{
			ContactEventsLoadedResponse response;
			// The session is disposed before any mapping starts, so everything after this block
			// works only on the response already received.
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLoad(session, request);
			}

			{
				// join lists
				List<IEvent> events = response.ContactAcceptedEventList.Select(x => m_mappingEngine.Map<ReceivedContactEvent>(x)).Union(
					                      response.ContactInvitationEventList.Select(x => m_mappingEngine.Map<ReceivedContactEvent>(x))).Union<IEvent>(
						                      response.ContactRequestedEventList.Select(x => m_mappingEngine.Map<RequestedInAppContactEvent>(x))).Union<IEvent>(
							                      response.ContactRequestedByMailEventList.Select(x => m_mappingEngine.Map<RequestedByMailContactEvent>(x))).Union<IEvent>(
								                      response.ExternalContactRequestedEventList.Select(x => m_mappingEngine.Map<RequestedExternalEvent>(x))).ToList();
				
				// Flush is called before Add, so the new events are added after whatever Flush
				// does to the stored ones.
				m_ContactContactEventsRepository.Flush();
				m_ContactContactEventsRepository.Add(events);
				// ToList gives the result its own list, separate from the one passed to the
				// repository.
				return new ContactEventsLoadedResult { Events = events.ToList() };
			}
		}

		protected virtual ContactEventsLoadedResponse DoLoad(ISession session, LoadContactEventsRequest request)
		{
			ContactEventsLoadedResponse response = session.Request<ContactEventsLoadedResponse>(Protobuf.Model.RequestBuilder.LoadContactEvents(), DalsavikResponse.ContactEventsLoadedResponse);
			return response;
		}
	}
}
