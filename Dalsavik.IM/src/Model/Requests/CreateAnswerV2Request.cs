using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Media.Peer;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Sends the media answer for the peer To and returns the server reply.
    /// </summary>
    internal class CreateAnswerV2Request : RequestBase
    {
        public Conference Conference { get; set; }
        public Guid To { get; set; }
        public SdpMessage Answer { get; set; }
    }
}
