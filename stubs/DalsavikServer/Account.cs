// Stand-in for the Dalsavik server: what it keeps about one user. Partial, so that each domain's
// file can add what it keeps per user.
using System;
using System.Collections.Generic;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Account
    {
        public Guid Id = Guid.NewGuid();
        public string Login;
        /// <summary>SHA-1 of the password's UTF-8 bytes, as the client sends it.</summary>
        public byte[] Password;
        public bool Activated = true;
        public bool FirstLogin = true;
        public ExternalNetwork Network = ExternalNetwork.DALSAVIK;
        public Profile Profile;
        public PresenceStatus Presence = PresenceStatus.OFFLINE;
        public long PresenceTime;
        public readonly List<Connection> Sessions = new List<Connection>();

        /// <summary>Contacts and pending requests, each in its group (a user group, or a
        /// well-known one with an empty id: DEFAULT, RECEIVED, REQUESTED_IN_APP).</summary>
        public readonly Dictionary<Guid, GroupId> Contacts = new Dictionary<Guid, GroupId>();
        /// <summary>When each contact link took its present state.</summary>
        public readonly Dictionary<Guid, long> Since = new Dictionary<Guid, long>();
        public readonly Dictionary<Guid, string> Groups = new Dictionary<Guid, string>();
        /// <summary>Nicknames this user gave its contacts.</summary>
        public readonly Dictionary<Guid, string> Nicknames = new Dictionary<Guid, string>();
        public readonly List<Guid> Favorites = new List<Guid>();
        /// <summary>Invitations sent by mail to people with no account yet.</summary>
        public readonly List<ContactRequestedByMailEvent> MailInvitations = new List<ContactRequestedByMailEvent>();
        /// <summary>Social network accounts linked to this one, and their access tokens, by network code.</summary>
        public readonly Dictionary<string, string> SocialAccounts = new Dictionary<string, string>();
        public readonly Dictionary<string, string> SocialTokens = new Dictionary<string, string>();
        /// <summary>The social network accounts invited, by network code.</summary>
        public readonly Dictionary<string, List<string>> SocialInvitations = new Dictionary<string, List<string>>();

        /// <summary>The events feed, oldest first.</summary>
        public readonly List<Event> Events = new List<Event>();
        public readonly Dictionary<BadgeCounterType, int> Badges = new Dictionary<BadgeCounterType, int>();
        public long ContactEventsClearedAt;

        public bool IsContact(Guid id)
        {
            GroupId group;
            return Contacts.TryGetValue(id, out group) && (group.Type == GroupType.DEFAULT || group.Type == GroupType.USER);
        }
    }
}
