using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Media.Peer;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends the media answer for the peer To in a conference or demo conference.
    /// </summary>
    internal class CreateAnswerRequest : OneWayRequest
    {
        public BaseConference Conference { get; set; }
        public Guid To { get; set; }
        public SdpMessage Answer { get; set; }
    }
}
