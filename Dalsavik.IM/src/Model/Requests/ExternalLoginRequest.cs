using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Signs in through an external network with the given device and presence.
    /// </summary>
    internal class ExternalLoginRequest : RequestBase
    {
        public string DeviceID { get; set; }
        public PresenceType Presence { get; set; }
        public Dalsavik.Protobuf.Protocol.ExternalNetwork ExternalNetwork { get; set; }
    }
}
