using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that removes an e-mail address from the own profile.
    /// </summary>
    internal class RemoveEmailRequest : OneWayRequest
    {
        public string Email { get; set; }
    }
}
