using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that declines a whisper invitation.
    /// </summary>
    internal class DeclineWhisperRequest : OneWayRequest
    {
        public WhisperInvitation Whisper { get; set; }
    }
}
