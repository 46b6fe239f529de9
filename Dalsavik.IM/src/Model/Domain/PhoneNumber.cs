/*
 * Settable data holder for a phone number in local and normalized form, with its validation and
 * default flags.
 */
namespace Dalsavik.IM.Model.Domain
{
    internal class PhoneNumber : IPhoneNumber
    {
        public string LocalPhoneNumber { get; set; }
        public string NormalizedPhoneNumber { get; set; }
        public bool Validated { get; set; }
        public bool IsDefault { get; set; }
        public bool IsValidable { get; set; }
    }
}
