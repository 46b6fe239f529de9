using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that removes a phone number from the own profile.
    /// </summary>
    internal class RemovePhoneRequest : OneWayRequest
    {
        public string NormalizedPhoneNumber { get; set; }
    }
}
