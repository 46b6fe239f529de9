using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that starts a password reset for the account of Email.
    /// </summary>
    internal class ResetPasswordRequest : OneWayRequest
    {
        public string Email { get; set; }
    }
}
