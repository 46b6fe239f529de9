using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Starts the scheduled conference identified by MeetingID now.
    /// </summary>
    internal class ForceScheduledConferenceRequest : RequestBase
    {
        public string MeetingID { get; set; }
    }
}
