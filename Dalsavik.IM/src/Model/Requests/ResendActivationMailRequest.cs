using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends the account activation mail again.
    /// </summary>
    internal class ResendActivationMailRequest : OneWayRequest
    {
        public string Email { get; set; }
    }
}
