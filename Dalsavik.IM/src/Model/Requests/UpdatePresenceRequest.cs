/*
 * One-way request carrying the PresenceType the user is to switch to.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Requests
{
    internal class UpdatePresenceRequest : OneWayRequest
    {
        public PresenceType NewPresence { get; set; }
    }
}
