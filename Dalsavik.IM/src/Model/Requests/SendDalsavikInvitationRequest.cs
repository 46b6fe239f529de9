using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that invites the owner of Mail to the service.
    /// </summary>
    internal class SendDalsavikInvitationRequest : OneWayRequest
    {
        public string Mail { get; set; }
        public bool Notify { get; set; }
    }
}
