using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that validates a phone number with the code received.
    /// </summary>
    internal class ValidatePhoneRequest : OneWayRequest
    {
        public string NormalizedPhoneNumber { get; set; }
        public string ValidationConde { get; set; }
    }
}
