using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Media.Peer;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends the media offers of a demo conference, keyed by target peer id.
    /// </summary>
    internal class CreateDemoConferenceOffersRequest : OneWayRequest
    {
        public DemoConference Conference { get; set; }
        public Dictionary<Guid, SdpMessage> Offers { get; set; }
    }
}
