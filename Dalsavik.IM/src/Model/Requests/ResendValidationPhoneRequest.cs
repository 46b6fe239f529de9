using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends the validation code of a phone number again.
    /// </summary>
    internal class ResendValidationPhoneRequest : OneWayRequest
    {
        public string NormalizedPhoneNumber { get; set; }
    }
}
