/*
 * Clears contact events on the server up to the newest locally stored event date and returns that
 * date. The date is read under a lock on the contact events repository, converted with the time
 * service, and sent as ClearEvents. After the session is disposed, an EventsClearedMonitorEvent is
 * published for other listeners.
 */
using System;
using System.Linq;
using Google.ProtocolBuffers;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ClearEventsRequest = Dalsavik.IM.Model.Requests.ClearEventsRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class ClearEventsHandler : RequestHandler<ClearEventsRequest, DateResult>
    {
        #region ctor

        public ClearEventsHandler(ISessionStore sessionStore, IContactEventsRepository contactEventsRepository,
            ITimeService timeService, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
            m_ContactEventsRepository = contactEventsRepository;
            m_timeService = timeService;
            m_monitoringEngine = monitoringEngine;
        }

        #endregion

        #region Methods

        #region Overrides of RequestHandler<ClearEventsRequest,DateResult>

        public override Response Handle(ClearEventsRequest request)
        {
            DateTime date;
            using (ISession session = m_sessionStore.OpenSession())
            {
                date = DoClear(session, request);
            }
            // Reached only when DoClear did not throw, so the monitor event never reports a clear
            // that failed.
            m_monitoringEngine.Publish(new EventsClearedMonitorEvent());
            return new DateResult {Date = date};
        }

        protected virtual DateTime DoClear(ISession session, ClearEventsRequest request)
        {
            DateTime lastEventDate = GetLastEventDate();
            session.Request(RequestBuilder.ClearEvents(m_timeService.ToServerTimestamp(lastEventDate)));
            return lastEventDate;
        }

        /// <summary>
        /// For example, events dated 09:15 and 14:40 give 14:40. With no events it returns
        /// DateTime.MinValue, because Max would throw on an empty list, and that minimum is still
        /// converted and sent as the cutoff.
        /// </summary>
        private DateTime GetLastEventDate()
        {
            lock (m_ContactEventsRepository)
            {
                var eventList = m_ContactEventsRepository.FindAll().ToList();
                return eventList.Count > 0 ? eventList.Max(x => x.Date) : DateTime.MinValue;
            }
        }

        #endregion

        #endregion

        #region Fields

        private readonly ISessionStore m_sessionStore;
        private readonly IContactEventsRepository m_ContactEventsRepository;
        private readonly ITimeService m_timeService;
        private readonly IMonitoringEngine m_monitoringEngine;

        #endregion
    }
}
