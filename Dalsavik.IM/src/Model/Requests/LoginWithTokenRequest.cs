using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using System;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Signs in again with the session token of an earlier login.
    /// </summary>
    internal class LoginWithTokenRequest : RequestBase
    {
        public Guid SessionToken { get; set; }
        public string DeviceID { get; set; }
        public PresenceType Presence { get; set; }
    }
}
