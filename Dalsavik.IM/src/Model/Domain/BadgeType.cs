namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// One value per badge counter; LoadBadges loads every value, so there is no "all" member.
    /// </summary>
    public enum BadgeType
    {
        LiveConferences,
        MissedConferences,
        InvitationsRecived,
        NewMeetings,
        ScheduledConferences
    }
}
