/*
 * String constants used as event topic names, grouped by the headings below. The class has no
 * access modifier, so it is internal to this assembly. Being const, each value is copied into the
 * code that uses it when that code is compiled. Code that matches topics by string sees only the
 * value, not the constant's name.
 */
namespace Dalsavik.IM.Model.Events
{
    static class EventTopicNames
    {
        // Connectivity and Misc
        public const string CONNECTION_LOST = "ConnectionLost";
        public const string UNEXPECTED_ERROR = "UnexpectedError";
        public const string OUTDATED_PROTOCOL = "OutdatedProtocol";
        
        // Activity and invitations
        public const string INVITATION_RECEIVED = "InvitationReceived";
        public const string ACTIVITY_ADDED = "ActivityAdded";
        public const string ACTIVITY_DELETED = "ActivityDeleted";
        public const string SUBSCRIPTION_RECEIVED = "SubscriptionReceived";
        public const string SUBSCRIPTION_ACCEPTED = "SubscriptionAccepted"; 
        
        // Contacts
        public const string CONTACTS_ADDED = "ContactAdded";
        /// <summary>
        /// Several constants here are plural while their values are singular, such as
        /// CONTACTS_ADDED holding "ContactAdded"; use the value when matching by text.
        /// </summary>
        public const string CONTACT_REMOVED = "ContactRemoved";
        public const string CONTACT_SUGGESTED = "ContactSuggested";
        public const string CONTACT_EVENT_ADDED = "ContactEventAdded";

        // Events
        public const string EVENTS_ADDED = "EventAdded";
        public const string EVENTS_UPDATED = "EventUpdated";
        public const string EVENTS_DELETED = "EventDeleted";

        public const string EXTERNAL_CONTACTS_ADDED = "ExternalContactAdded";

        // Meetings
        public const string MEETINGS_ADDED = "MeetingAdded";
        public const string MEETINGS_UPDATED = "MeetingUpdated";
        public const string MEETINGS_DELETED = "MeetingDeleted";

        // Badge
        public const string BADGE_UPDATED = "BadgeUpdated";

        // Own profile
        public const string OWN_PRESENCE_UPDATED = "OwnPresenceUpdated";
        public const string OWN_AVATAR_UPDATED = "OwnAvatarUpdated";
        public const string OWN_PROFILE_UPDATED = "OwnProfileUpdated";

        /// <summary>
        /// The value ends in Result while the constant's name ends in Required.
        /// </summary>
        public const string EXTERNAL_LOGIN_REQUIRED = "ExternalLoginResult";

        /// <summary>
        /// The value has no Own prefix, unlike the other own-profile topics above.
        /// </summary>
        public const string OWN_GROUP_ADDED = "GroupAdded";

        public const string FAVORITES_UPDATED = "FavoritesUpdated";
    }
}
