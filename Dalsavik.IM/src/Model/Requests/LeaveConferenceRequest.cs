using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that leaves Conference. SendLeaveRequest is true unless set otherwise; false
    /// leaves locally without telling the server.
    /// </summary>
    internal class LeaveConferenceRequest : OneWayRequest
    {
        public LeaveConferenceRequest()
        {
            SendLeaveRequest = true;
        }

        public Conference Conference { get; set; }
        public bool SendLeaveRequest { get; set; }
    }
}
