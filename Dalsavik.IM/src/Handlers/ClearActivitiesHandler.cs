/*
 * Clears the user's conference activities on the server up to the newest locally known activity
 * time and returns that time. The newest time is computed under a lock on the activity repository
 * from two sources: the latest activity Date, and the latest DateWithDuration among ended
 * activities. That time is converted to a server timestamp and sent with ClearActivities. After
 * the session is disposed, an ActivitiesClearedMonitorEvent is published.
 */
using System;
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;

namespace Dalsavik.IM.Handlers
{
    internal class ClearActivitiesHandler : RequestHandler<ClearActivitiesRequest, DateResult>
    {
        #region ctor

        public ClearActivitiesHandler(ISessionStore sessionStore, IConferenceActivityRepository activityRepository,
            ITimeService timeService, IMonitoringEngine monitoringEngine)
        {
            m_sessionStore = sessionStore;
            m_activityRepository = activityRepository;
            m_timeService = timeService;
            m_monitoringEngine = monitoringEngine;
        }

        #endregion

        #region Methods

        #region Overrides of RequestHandler<ClearActivitiesRequest,DateResult>

        public override Response Handle(ClearActivitiesRequest request)
        {
            DateTime date;
            using (ISession session = m_sessionStore.OpenSession())
            {
                date = DoClear(session, request);
            }
            // Published only after the server call succeeded, since an exception from DoClear
            // skips it.
            m_monitoringEngine.Publish(new ActivitiesClearedMonitorEvent());
            return new DateResult {Date = date};
        }

        /// <summary>
        /// The returned date is the cutoff sent to the server, so the caller learns exactly which
        /// point the clear covered.
        /// </summary>
        protected virtual DateTime DoClear(ISession session, ClearActivitiesRequest request)
        {
            DateTime lastActivityDate = GetLastActivityDate();
            session.Request(RequestBuilder.ClearActivities(m_timeService.ToServerTimestamp(lastActivityDate)));
            return lastActivityDate;
        }

        /// <summary>
        /// Locking the repository instance makes both reads one unit with respect to any other code
        /// that locks the same object. For example, activity Dates of 10:00 and 11:00 give a
        /// lastCreated of 11:00. An empty list yields DateTime.MinValue rather than letting Max
        /// throw on an empty sequence.
        /// </summary>
        private DateTime GetLastActivityDate()
        {
            lock (m_activityRepository)
            {
                var employeeList = m_activityRepository.FindAll().ToList();
                DateTime lastCreated = employeeList.Count > 0
                    ? employeeList.Max(x => x.Date)
                    : DateTime.MinValue;
                var idleEmployeeList = m_activityRepository.FindAllEndedActivities().ToList();
                DateTime lastEnded = idleEmployeeList.Count > 0
                    ? idleEmployeeList.Max(x => x.DateWithDuration)
                    : DateTime.MinValue;
                // Combines the two candidates with the Max extension so that ended activities
                // whose end time runs later are also covered.
                return lastCreated.Max(lastEnded);
            }
        }

        #endregion

        #endregion

        #region Fields

        private readonly ISessionStore m_sessionStore;
        private readonly IConferenceActivityRepository m_activityRepository;
        private readonly ITimeService m_timeService;
        private readonly IMonitoringEngine m_monitoringEngine;

        #endregion
    }
}
