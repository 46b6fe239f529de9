using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that shares the account on an external network.
    /// </summary>
    internal class ExternalNetworkShareRequest : OneWayRequest
    {
        public ExternalNetworkShareRequest(Dalsavik.Protobuf.Protocol.ExternalNetwork network)
        {
            Network = network;
        }

        public Dalsavik.Protobuf.Protocol.ExternalNetwork Network { get; set; }
    }
}
