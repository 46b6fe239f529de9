using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that sends the validation mail of an address again.
    /// </summary>
    internal class ResendValidationEmailRequest : OneWayRequest
    {
        public string Email { get; set; }
    }
}
