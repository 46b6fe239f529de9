using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that ends the whisper with User in Conference.
    /// </summary>
    internal class LeaveWhisperRequest : OneWayRequest
    {
        public Conference Conference { get; set; }
        public ConferenceUser User { get; set; }
    }
}
