using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that adds an e-mail address to the own profile.
    /// </summary>
    internal class AddEmailRequest : OneWayRequest
    {
        public string Email { get; set; }
    }
}
