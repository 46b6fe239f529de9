/*
 * Represents a participant in a demo conference that carries a profile and starts with both asked
 * and send codec quality at ULTRA_HIGH. Starting or stopping a whisper throws
 * NotSupportedException and ping-back throws NotImplementedException, so these calls raise an
 * exception instead of invoking their callbacks.
 */
using System;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain.Conferences
{
    class DemoConferenceUser : BaseConferenceUser, IDemoConferenceUser
    {
        public IBaseProfile Profile { get; set; }

        public DemoConferenceUser()
        {
            AskedCodecQuality = ConferenceQuality.ULTRA_HIGH;
            SendCodecQuality = ConferenceQuality.ULTRA_HIGH;
        }

        public override void StartWhisper(Action<ExecutionCallback> callback)
        {
            throw new NotSupportedException();
        }
        public override void StopWhisper(Action<ExecutionCallback> callback)
        {
            throw new NotSupportedException();
        }
        public override void PingBack(Action<ExecutionCallback> callback)
        {
            throw new NotImplementedException();
        }
    }
}
