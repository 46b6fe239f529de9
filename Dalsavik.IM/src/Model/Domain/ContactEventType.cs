namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// State of a contact invitation. The Pascal-case and CONTACT_* members are the same states
    /// under the names the presentation uses.
    /// </summary>
    public enum ContactEventType
    {
        PENDING,
        ACCEPTED,
        DECLINED,

        Pending = PENDING,
        Invited = PENDING,
        Requested = PENDING,
        Accepted = ACCEPTED,
        Declined = DECLINED,
        CONTACT_INVITED = PENDING,
        CONTACT_ACCEPTED = ACCEPTED,
        CONTACT_REFUSED = DECLINED
    }
}
