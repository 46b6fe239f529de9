using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Imports the contacts of an external network.
    /// </summary>
    internal class ExternalContactSyncRequest : RequestBase
    {
        public Dalsavik.Protobuf.Protocol.ExternalNetwork ExternalNetwork { get; set; }
    }
}
