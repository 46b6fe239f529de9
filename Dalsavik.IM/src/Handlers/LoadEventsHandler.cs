/*
 * Pages through the user's event history from the server into the events repository. A request
 * with no LastEvent is treated as the start of a fresh load: the repository is flushed and the
 * first page is requested. Otherwise the page after LastEvent is requested, using its id and
 * server timestamp as the cursor. Each page asks for 20 events, which are mapped to domain events,
 * appended to the repository and returned.
 */
using System.Linq;
using AutoMapper;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Events;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using LoadEventsRequest = Dalsavik.IM.Model.Requests.LoadEventsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class LoadEventsHandler : RequestHandler<LoadEventsRequest, ContactEventsLoadedResult>
    {
        #region ctor

        public LoadEventsHandler(
            ISessionStore sessionStore,
            IMappingEngine mappingEngine,
            IEventsRepository eventsRepository,
      ITimeService timeService
            )
        {
            m_TimeService = timeService;
            m_sessionStore = sessionStore;
            m_mappingEngine = mappingEngine;
            m_EventsRepository = eventsRepository;
        }

        #endregion

        #region Methods

        #region Overrides of RequestHandler<LoadEventsRequest,ContactEventsLoadedResult>

        public override Response Handle(LoadEventsRequest request)
        {
            //clear on the first request
            if (request.LastEvent == null)
            {
                // Flushing before the first page keeps a reload from duplicating events already in
                // the repository.
                m_EventsRepository.Flush();
            }

            EventsLoadedResponse response;
            using (ISession session = m_sessionStore.OpenSession())
            {
                response = DoLoad(session, request);
            }
            // Mapping is done per element, and the list is typed as IEvent so the repository and
            // the result share one list.
            var eventList = response.EventsList.Select(x => m_mappingEngine.Map<Model.Domain.Events.Event>(x)).ToList<IEvent>();
            m_EventsRepository.Add(eventList);
            return new EventsLoadedResult
            {
                Events = eventList
            };
        }

        /// <summary>
        /// The cursor is the pair of the last event's id and its timestamp converted to server
        /// time, so the server can resume just after that event. The page size is 20 in both
        /// branches.
        /// </summary>
        protected virtual EventsLoadedResponse DoLoad(ISession session, LoadEventsRequest request)
        {
            if (request.LastEvent == null)
                return
                  session.Request<EventsLoadedResponse>(RequestBuilder.LoadEvents(null, 0, 20),
                    DalsavikResponse.EventsLoadedResponse);

            return
              session.Request<EventsLoadedResponse>(
                RequestBuilder.LoadEvents(request.LastEvent.Id.ToByteString(),
                  m_TimeService.ToServerTimestamp(request.LastEvent.TimeStamp), 20),
                DalsavikResponse.EventsLoadedResponse);
        }

        #endregion

        #endregion

        #region Fields

        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IEventsRepository m_EventsRepository;
    private readonly ITimeService m_TimeService;
    #endregion
  }
}
