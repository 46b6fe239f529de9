/*
 * Response carrying two counts: invitations sent and invitations qualified.
 */
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class ReferralProgramResult : Response, IResult
    {
        public int SentInvitations { get; set; }

        public int QualifiedInvitations { get; set; }
    }
}
