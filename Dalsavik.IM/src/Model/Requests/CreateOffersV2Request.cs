using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Media.Peer;
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Sends the media offers of a conference, keyed by target peer id, and returns the server reply.
    /// </summary>
    internal class CreateOffersV2Request : RequestBase
    {
        public Conference Conference { get; set; }
        public Dictionary<Guid, SdpMessage> Offers { get; set; }
    }
}
