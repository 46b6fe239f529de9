using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that cancels the scheduled conference identified by MeetingID.
    /// </summary>
    internal class CancelScheduledConferenceRequest : OneWayRequest
    {
        public string MeetingID { get; set; }
    }
}
