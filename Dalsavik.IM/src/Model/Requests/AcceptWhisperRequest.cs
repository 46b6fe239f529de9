using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that accepts a whisper invitation received in a conference.
    /// </summary>
    internal class AcceptWhisperRequest : OneWayRequest
    {
        public WhisperInvitation Whisper { get; set; }
    }
}
