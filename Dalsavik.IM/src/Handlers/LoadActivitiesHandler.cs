/*
 * Refreshes the user's conference activity history from the server. Handle requests the activities
 * over a general session and maps the active, ended and scheduled lists into history objects. It
 * replaces the contents of the activity repository with them, marks each active conference as
 * joined or missed by checking the local conference repository, and returns all three lists as one
 * sequence.
 */
using System.Linq;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using LoadActivitiesRequest = Dalsavik.IM.Model.Requests.LoadActivitiesRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
    internal class LoadActivitiesHandler : RequestHandler<LoadActivitiesRequest, ActivitiesLoadedResult>
    {
        private readonly ISessionStore m_sessionStore;
        private readonly IMappingEngine m_mappingEngine;
        private readonly IConferenceActivityRepository m_repository;
        private readonly IConferenceRepository m_conferenceRepository;

        public LoadActivitiesHandler(ISessionStore sessionStore, IMappingEngine mappingEngine,
                                     IConferenceActivityRepository repository, IConferenceRepository conferenceRepository)
        {
            this.m_sessionStore = sessionStore;
            this.m_mappingEngine = mappingEngine;
            this.m_repository = repository;
            this.m_conferenceRepository = conferenceRepository;
        }

        public override Response Handle(LoadActivitiesRequest request)
        {
            ActivitiesLoadedResponse activitiesResponse;

            using (var session = m_sessionStore.OpenSession())
            {
                activitiesResponse = DoLoad(session, request);
            }

            var activeConferences =
                activitiesResponse.ActiveConferencesList.Select(cA => m_mappingEngine.Map<ActiveConferenceHistory>(cA))
                                  .ToList();

            var endedConferences =
                activitiesResponse.EndedConferencesList.Select(cA => m_mappingEngine.Map<EndedConferenceHistory>(cA))
                                  .ToList();

            var scheduledConferences =
                activitiesResponse.ScheduledConferencesList.Select(cA => m_mappingEngine.Map<ScheduledConferenceHistory>(cA))
                                  .ToList();

            // Clear runs first so the repository holds only what this reply lists. Activities
            // absent from the server reply are dropped.
            m_repository.Clear();
            m_repository.Add(activeConferences);
            m_repository.AddEndedActivities(endedConferences);
            m_repository.AddScheduledActivities(scheduledConferences);

            // Each active activity is matched to a local conference by Id. It becomes Joined only
            // if that conference exists and IsStarted is true, otherwise Missed. For example, a
            // started local conference with the same Id gives Joined, while a stopped or absent
            // one gives Missed.
            foreach (var conferenceActivity in activeConferences)
            {
                var conferenceStorage = m_conferenceRepository.FindById(conferenceActivity.Id);
                var conferenceStorageStatus = (conferenceStorage != null && conferenceStorage.IsStarted? ActiveConferenceActivityStatus.Joined : ActiveConferenceActivityStatus.Missed);
                conferenceActivity.Status = conferenceStorageStatus;
            }

            return new ActivitiesLoadedResult
                   {
                       Activities =
                           activeConferences.Union<IHistory>(endedConferences).Union(scheduledConferences)
                   };
        }

        protected virtual ActivitiesLoadedResponse DoLoad(ISession session, LoadActivitiesRequest request)
        {
            // Expects an ActivitiesLoadedResponse reply type. The request itself carries no
            // arguments.
            return
                session.Request<ActivitiesLoadedResponse>(RequestBuilder.LoadActivities(),
                                                          DalsavikResponse.ActivitiesLoadedResponse);
        }
    }
}
