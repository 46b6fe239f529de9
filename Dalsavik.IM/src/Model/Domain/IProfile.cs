using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A full profile: presence, status and the location and work fields with their editability.
    /// </summary>
    public interface IProfile : IBaseProfile
    {
        String Login { get; }
        PresenceType Presence { get; }
        string Status { get; set; }
        string Country { get; set; }
        bool IsCountryEditable { get; }
        string City { get; set; }
        bool IsCityEditable { get; }
        string Company { get; set; }
        bool IsCompanyEditable { get; }
        string JobTitle { get; set; }
        bool IsJobTitleEditable { get; }
    }
}
