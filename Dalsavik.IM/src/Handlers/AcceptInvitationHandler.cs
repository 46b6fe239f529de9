/*
 * Accepts a conference invitation by first leaving any active conference. It then copies the
 * invited users into the conference as pending, removes the invitation and joins the conference
 * through the request executor. The join's ConferenceResult becomes this handler's result.
 */
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Handlers
{
	internal class AcceptInvitationHandler : RequestHandler<AcceptInvitationRequest, ConferenceResult>
	{
	    private readonly IRequestExecutor m_requestExecutor;
		private readonly IInvitationRepository m_invitationRepository;

		public AcceptInvitationHandler(IRequestExecutor requestExecutor, IInvitationRepository invitationRepository)
		{
			this.m_requestExecutor = requestExecutor;
			this.m_invitationRepository = invitationRepository;
		}

	    /// <summary>
	    /// Uses the blocking Dispatch, so the leave request completes before Handle starts the
	    /// join.
	    /// </summary>
	    public override void BeforeHandle(AcceptInvitationRequest request)
	    {
	        m_requestExecutor.Dispatch(new LeaveActiveConferenceRequest());
	    }

	    public override Response Handle(AcceptInvitationRequest request)
	    {
		    var conference = request.Invitation.Conference;
		    foreach (var contactInvitation in request.Invitation.Users)
		    {
				conference.AddPendingUser(contactInvitation.User, contactInvitation.CountDownTimestamp, false);
		    }

			// The invitation is removed before the join is dispatched, so it is no longer in the
			// repository while the join runs.
			this.m_invitationRepository.Delete(request.Invitation);

		    return m_requestExecutor.Dispatch<ConferenceResult>(
			    new JoinConferenceRequest
			    {
				    Conference = conference
			    });
	    }
    }
}
