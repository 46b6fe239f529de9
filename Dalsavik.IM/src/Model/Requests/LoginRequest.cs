using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Signs in with login and password from the given device, with the initial presence.
    /// </summary>
    internal class LoginRequest : RequestBase
    {
        public string Login { get; set; }
        public byte[] Password { get; set; }
        public string DeviceID { get; set; }
        public PresenceType Presence { get; set; }
    }
}
