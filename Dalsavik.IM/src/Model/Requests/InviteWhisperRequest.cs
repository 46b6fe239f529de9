using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that invites Guest to a whisper within Conference.
    /// </summary>
    internal class InviteWhisperRequest : OneWayRequest
    {
        public Conference Conference { get; set; }
        public ConferenceUser Guest { get; set; }
    }
}
