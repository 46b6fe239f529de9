using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// One-way request that makes a phone number the default one of the own profile.
    /// </summary>
    internal class SetPhoneAsDefaultRequest : OneWayRequest
    {
        public string NormalizedPhoneNumber { get; set; }
    }
}
