using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Requests
{
    /// <summary>
    /// Adds a phone number, given as typed with its country code, to the own profile.
    /// </summary>
    internal class AddPhoneRequest : RequestBase
    {
        public string PhoneNumber { get; set; }
        public string CountryCode { get; set; }
    }
}
