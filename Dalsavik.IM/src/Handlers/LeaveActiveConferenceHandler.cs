/*
 * Leaves whatever conference the user is in by dispatching leave requests. One goes to the started
 * conference found in the conference repository, and one goes to the current demo conference.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Handlers
{
    internal class LeaveActiveConferenceHandler : OneWayRequestHandler <LeaveActiveConferenceRequest >
	{
        private readonly IRequestExecutor m_requestExecutor;
        private readonly IConferenceRepository m_repository;

        public LeaveActiveConferenceHandler(IConferenceRepository  repository,IRequestExecutor requestExecutor) 
		{
            m_repository = repository;
            m_requestExecutor = requestExecutor;
		}

        public override void Handle(LeaveActiveConferenceRequest request)
        {
            // Only a conference whose IsStarted is true is picked. Null means none is started, so
            // no leave is sent for it.
            var conference = m_repository.FindBy(x => x.IsStarted);

            if(conference!=null)
            {
                m_requestExecutor.Dispatch(new LeaveConferenceRequest { Conference = conference});
            }

            // This check is independent of the first step, so one call can leave both a real
            // conference and a demo conference.
            if (DemoConference.Current != null)
            {
                m_requestExecutor.Dispatch(new LeaveDemoConferenceRequest { Conference = DemoConference.Current });
            }
        }
    }
}
