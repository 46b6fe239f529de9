// Stand-in for the Dalsavik server: contacts and subscriptions, search, groups and favorites.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private static readonly GroupId DefaultGroup = Group(Guid.Empty, GroupType.DEFAULT);
        private static readonly GroupId ReceivedGroup = Group(Guid.Empty, GroupType.RECEIVED);
        private static readonly GroupId RequestedGroup = Group(Guid.Empty, GroupType.REQUESTED_IN_APP);

        private void RegisterContacts()
        {
            On(DalsavikRequest.LoadContactsRequest, DalsavikResponse.ContactsLoadedResponse, (c, r) =>
                ContactsLoadedResponse.CreateBuilder().AddRangeContacts(c.User.Contacts.Keys.Select(id => ContactOf(c.User, m_accounts[id]))).Build());

            On(DalsavikRequest.SearchContactsRequest, DalsavikResponse.ContactsFoundResponse, (c, r) =>
            {
                string query = r.Fullname.Trim();
                List<ShortProfile> found = m_accounts.Values.Where(a => a != c.User && Matches(a, query)).Select(ShortProfileOf).ToList();
                return ContactsFoundResponse.CreateBuilder().SetTotalCount(found.Count).AddRangeContacts(found).Build();
            });
            On(DalsavikRequest.SearchContactByLoginRequest, DalsavikResponse.ContactByLoginFoundResponse, (c, r) =>
            {
                Account account = m_accounts.Values.FirstOrDefault(a => a.Profile.EmailsList.Any(e => string.Equals(e.Email_, r.Login, StringComparison.OrdinalIgnoreCase)))
                    ?? FindByLogin(r.Login);
                if (account == null)
                {
                    throw NotFound("no user " + r.Login);
                }
                return ContactByLoginFoundResponse.CreateBuilder().SetContact(ShortProfileOf(account)).Build();
            });

            On(DalsavikRequest.ContactSubscriptionRequest, DalsavikResponse.ContactSubscribedResponse, (c, r) =>
            {
                Account user = c.User, other = Find(ToGuid(r.ContactId));
                if (other == user)
                {
                    throw NotFound("no contact of one's own");
                }
                GroupId group;
                if (!user.Contacts.TryGetValue(other.Id, out group))
                {
                    group = Subscribe(c, other);
                }
                else if (group.Type == GroupType.RECEIVED)
                {
                    group = Accept(c, other);
                }
                return ContactSubscribedResponse.CreateBuilder().SetContact(ShortProfileOf(other)).SetGroupId(group).Build();
            });
            On(DalsavikRequest.AcceptContactSubscriptionRequest, DalsavikResponse.ContactSubscriptionAcceptedResponse, (c, r) =>
            {
                Account other = Received(c.User, r.ContactId);
                GroupId group = Accept(c, other);
                return ContactSubscriptionAcceptedResponse.CreateBuilder().SetContact(ContactProfileOf(c.User, other)).SetGroupId(group).Build();
            });
            On(DalsavikRequest.DeclineContactSubscriptionRequest, (c, r) =>
            {
                Account other = Received(c.User, r.ContactId);
                Unlink(c.User, other);
                Bump(c.User, BadgeCounterType.INVITATION, -1);
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnContactSubscriptionDeclinedPushUp,
                    OwnContactSubscriptionDeclinedPushUp.CreateBuilder().SetContactId(Bytes(other.Id)).Build());
                Push(other.Sessions, DalsavikPushUp.OwnContactRemovedPushUp, OwnContactRemovedPushUp.CreateBuilder().SetContactId(Bytes(c.User.Id)).Build());
            });
            On(DalsavikRequest.RemoveContactSubscriptionRequest, (c, r) =>
            {
                // The contact id of one of the user's mail invitations withdraws that invitation.
                if (c.User.MailInvitations.RemoveAll(i => i.ContactId.Equals(r.ContactId)) > 0)
                {
                    Push(SessionsOf(c.User, c), DalsavikPushUp.OwnContactRemovedPushUp, OwnContactRemovedPushUp.CreateBuilder().SetContactId(r.ContactId).Build());
                    return;
                }
                Account other = Find(ToGuid(r.ContactId));
                GroupId group;
                if (!c.User.Contacts.TryGetValue(other.Id, out group))
                {
                    throw NotFound("no contact " + other.Id);
                }
                // A request still pending no longer waits for an answer.
                Bump(group.Type == GroupType.RECEIVED ? c.User : other, BadgeCounterType.INVITATION, group.Type == GroupType.RECEIVED || group.Type == GroupType.REQUESTED_IN_APP ? -1 : 0);
                Unlink(c.User, other);
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnContactRemovedPushUp, OwnContactRemovedPushUp.CreateBuilder().SetContactId(Bytes(other.Id)).Build());
                Push(other.Sessions, DalsavikPushUp.OwnContactRemovedPushUp, OwnContactRemovedPushUp.CreateBuilder().SetContactId(Bytes(c.User.Id)).Build());
            });

            On(DalsavikRequest.LoadGroupsRequest, DalsavikResponse.GroupsLoadedResponse, (c, r) =>
                GroupsLoadedResponse.CreateBuilder()
                    .AddGroup(Protobuf.Protocol.Group.CreateBuilder().SetGroupId(DefaultGroup).SetGroupName("Default").Build())
                    .AddRangeGroup(c.User.Groups.Select(g => GroupOf(g.Key, g.Value))).Build());
            On(DalsavikRequest.AddGroupRequest, DalsavikResponse.GroupAddedResponse, (c, r) =>
            {
                Guid id = Guid.NewGuid();
                c.User.Groups.Add(id, r.GroupName);
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnGroupAddedPushUp, OwnGroupAddedPushUp.CreateBuilder().SetGroup(GroupOf(id, r.GroupName)).Build());
                return GroupAddedResponse.CreateBuilder().SetGroupId(Group(id, GroupType.USER)).Build();
            });
            On(DalsavikRequest.ModifyGroupRequest, (c, r) =>
            {
                Guid id = UserGroup(c.User, r.GroupId);
                c.User.Groups[id] = r.GroupName;
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnGroupModifiedPushUp, OwnGroupModifiedPushUp.CreateBuilder().SetGroup(GroupOf(id, r.GroupName)).Build());
            });
            On(DalsavikRequest.RemoveGroupRequest, (c, r) =>
            {
                Guid id = UserGroup(c.User, r.GroupId);
                c.User.Groups.Remove(id);
                List<Guid> moved = c.User.Contacts.Where(l => l.Value.Type == GroupType.USER && ToGuid(l.Value.Id) == id).Select(l => l.Key).ToList();
                moved.ForEach(contact => c.User.Contacts[contact] = DefaultGroup);
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnGroupRemovedPushUp, OwnGroupRemovedPushUp.CreateBuilder().SetGroupId(Bytes(id)).Build());
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnContactGroupChangedPushUp,
                    OwnContactGroupChangedPushUp.CreateBuilder().AddRangeContactId(moved.Select(Bytes)).SetGroupId(DefaultGroup).Build());
            });
            On(DalsavikRequest.ChangeContactGroupRequest, (c, r) =>
            {
                GroupId group = r.GroupId.Type == GroupType.USER ? Group(UserGroup(c.User, r.GroupId.Id), GroupType.USER) : DefaultGroup;
                List<Guid> contacts = r.ContactIdList.Select(ToGuid).Where(c.User.IsContact).ToList();
                contacts.ForEach(contact => c.User.Contacts[contact] = group);
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnContactGroupChangedPushUp,
                    OwnContactGroupChangedPushUp.CreateBuilder().AddRangeContactId(contacts.Select(Bytes)).SetGroupId(group).Build());
            });

            On(DalsavikRequest.SendDalsavikInvitationRequest, DalsavikResponse.DalsavikInvitationSentResponse, (c, r) =>
            {
                ContactRequestedByMailEvent byMail;
                Contact contact = Invite(c, r.Login, out byMail);
                DalsavikInvitationSentResponse sent = DalsavikInvitationSentResponse.CreateBuilder().SetLogin(r.Login)
                    .SetContactId(contact != null ? contact.UserId : byMail.ContactId).SetGroupId(contact != null ? contact.GroupId : Group(Guid.Empty, GroupType.REQUESTED_BY_MAIL)).Build();
                Push(SessionsOf(c.User, c), DalsavikPushUp.OwnDalsavikInvitationSentPushUp, OwnDalsavikInvitationSentPushUp.CreateBuilder()
                    .SetContactId(sent.ContactId).SetLogin(sent.Login).SetGroupId(sent.GroupId).Build());
                return sent;
            });
            On(DalsavikRequest.SendMailInvitationsRequest, DalsavikResponse.InvitationsSentResponse, (c, r) =>
            {
                InvitationsSentResponse.Builder sent = InvitationsSentResponse.CreateBuilder();
                foreach (InvitationEmailInfo invitation in r.InvitationsList)
                {
                    ContactRequestedByMailEvent byMail;
                    Contact contact = Invite(c, invitation.Email, out byMail);
                    if (contact != null) sent.AddContacts(contact); else sent.AddContactRequestedByMailEvent(byMail);
                }
                return sent.Build();
            });
            On(DalsavikRequest.RemoveExternalContactSubscriptionRequest, (c, r) =>
            {
                if (c.User.MailInvitations.RemoveAll(i => i.ContactId.Equals(r.Guid)) == 0)
                {
                    throw NotFound("no invitation " + ToGuid(r.Guid));
                }
            });

            On(DalsavikRequest.LoadFavoritesRequest, DalsavikResponse.FavoritesLoadedResponse, (c, r) =>
                FavoritesLoadedResponse.CreateBuilder().AddRangeFavorites(FavoritesOf(c.User)).Build());
        }

        /// <summary>The user asks another to be its contact: pending on both sides until answered.</summary>
        private GroupId Subscribe(Connection connection, Account other)
        {
            Account user = connection.User;
            Link(user, other, RequestedGroup);
            Link(other, user, ReceivedGroup);
            Push(SessionsOf(user, connection), DalsavikPushUp.OwnContactSubscribedPushUp,
                OwnContactSubscribedPushUp.CreateBuilder().SetContact(ShortProfileOf(other)).SetGroupId(RequestedGroup).Build());
            Push(other.Sessions, DalsavikPushUp.ContactSubscriptionReceivedPushUp,
                ContactSubscriptionReceivedPushUp.CreateBuilder().SetSender(ShortProfileOf(user)).SetUtcTimestamp(other.Since[user.Id]).Build());
            AddEvent(user, EventType.OUTGOING_CONTACT_INVITATION, other);
            AddEvent(other, EventType.INCOMING_CONTACT_INVITATION, user);
            Bump(other, BadgeCounterType.INVITATION, 1);
            return RequestedGroup;
        }

        /// <summary>The user accepts the request another sent: both become contacts in their default group.</summary>
        private GroupId Accept(Connection connection, Account other)
        {
            Account user = connection.User;
            Link(user, other, DefaultGroup);
            Link(other, user, DefaultGroup);
            Bump(user, BadgeCounterType.INVITATION, -1);
            Push(SessionsOf(user, connection), DalsavikPushUp.OwnContactSubscriptionAcceptedPushUp,
                OwnContactSubscriptionAcceptedPushUp.CreateBuilder().SetContact(ContactProfileOf(user, other)).SetGroupId(DefaultGroup).Build());
            Push(other.Sessions, DalsavikPushUp.ContactSubscriptionAcceptedPushUp, ContactSubscriptionAcceptedPushUp.CreateBuilder()
                .SetContact(ShortProfileOf(user)).SetGroupId(DefaultGroup).SetUtcTimestamp(other.Since[user.Id]).Build());
            Push(other.Sessions, DalsavikPushUp.PresenceUpdatedPushUp, PresenceUpdatedPushUp.CreateBuilder()
                .SetTimestamp(user.PresenceTime).SetUserId(Bytes(user.Id)).SetPresenceStatus(Visible(user)).Build());
            AddEvent(other, EventType.ACCEPTED_CONTACT_INVITATION, user);
            return DefaultGroup;
        }

        /// <summary>
        /// Invites someone by mail: a user already known is asked to be a contact (and comes back as
        /// one), anyone else gets the invitation kept until they create an account with that mail.
        /// </summary>
        private Contact Invite(Connection connection, string mail, out ContactRequestedByMailEvent byMail)
        {
            Account user = connection.User, other = FindByLogin(mail);
            byMail = null;
            if (other != null)
            {
                if (!user.Contacts.ContainsKey(other.Id))
                {
                    Subscribe(connection, other);
                }
                return ContactOf(user, other);
            }
            byMail = user.MailInvitations.FirstOrDefault(i => i.ContactMail == mail);
            if (byMail == null)
            {
                user.MailInvitations.Add(byMail = ContactRequestedByMailEvent.CreateBuilder().SetUtcTimestamp(Now()).SetContactId(Bytes(Guid.NewGuid())).SetContactMail(mail).Build());
            }
            return null;
        }

        /// <summary>A new user invited by mail before having an account gets the inviters' requests.</summary>
        private void Registered(Account account)
        {
            foreach (Account inviter in m_accounts.Values.Where(a => a.MailInvitations.Any(i => i.ContactMail == account.Login)).ToList())
            {
                inviter.MailInvitations.RemoveAll(i => i.ContactMail == account.Login);
                Link(inviter, account, RequestedGroup);
                Link(account, inviter, ReceivedGroup);
                Push(inviter.Sessions, DalsavikPushUp.UserRegisteredPushUp, UserRegisteredPushUp.CreateBuilder().SetUserId(Bytes(account.Id))
                    .SetLogin(account.Login).SetNickname(account.Profile.Nickname).SetGroupId(RequestedGroup).Build());
                AddEvent(account, EventType.INCOMING_CONTACT_INVITATION, inviter);
                Bump(account, BadgeCounterType.INVITATION, 1);
            }
        }

        private Account Received(Account user, Google.ProtocolBuffers.ByteString contactId)
        {
            GroupId group;
            if (!user.Contacts.TryGetValue(ToGuid(contactId), out group) || group.Type != GroupType.RECEIVED)
            {
                throw NotFound("no request from " + ToGuid(contactId));
            }
            return m_accounts[ToGuid(contactId)];
        }

        private static void Link(Account user, Account other, GroupId group)
        {
            user.Contacts[other.Id] = group;
            user.Since[other.Id] = Now();
        }

        private static void Unlink(Account user, Account other)
        {
            foreach (Account[] pair in new[] { new[] { user, other }, new[] { other, user } })
            {
                pair[0].Contacts.Remove(pair[1].Id);
                pair[0].Since.Remove(pair[1].Id);
                pair[0].Favorites.Remove(pair[1].Id);
            }
        }

        private static Guid UserGroup(Account user, Google.ProtocolBuffers.ByteString groupId)
        {
            Guid id = ToGuid(groupId);
            if (!user.Groups.ContainsKey(id))
            {
                throw NotFound("no group " + id);
            }
            return id;
        }

        private static bool Matches(Account account, string query)
        {
            Profile p = account.Profile;
            return query.Length > 0 && new[] { account.Login, p.Nickname, p.Firstname, p.Lastname, p.Firstname + " " + p.Lastname }
                .Concat(p.EmailsList.Select(e => e.Email_))
                .Any(text => text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static GroupId Group(Guid id, GroupType type)
        {
            return GroupId.CreateBuilder().SetId(Bytes(id)).SetType(type).Build();
        }

        private static Protobuf.Protocol.Group GroupOf(Guid id, string name)
        {
            return Protobuf.Protocol.Group.CreateBuilder().SetGroupId(Group(id, GroupType.USER)).SetGroupName(name).Build();
        }

        /// <summary>A contact as the user sees it: the presence only once both have accepted.</summary>
        private static Contact ContactOf(Account user, Account other)
        {
            string nickname;
            return Contact.CreateBuilder().SetUserId(Bytes(other.Id)).SetLogin(other.Login)
                .SetNickname(user.Nicknames.TryGetValue(other.Id, out nickname) ? nickname : other.Profile.Nickname)
                .SetGroupId(user.Contacts[other.Id])
                .SetPresenceStatus(user.IsContact(other.Id) ? Visible(other) : PresenceStatus.OFFLINE)
                .SetTimestamp(other.PresenceTime).Build();
        }

        private static ShortProfile ShortProfileOf(Account account)
        {
            Profile p = account.Profile;
            ShortProfile.Builder profile = ShortProfile.CreateBuilder().SetUserId(Bytes(account.Id)).SetNickname(p.Nickname).SetFirstname(p.Firstname)
                .SetLastname(p.Lastname).SetShortProfileType(ShortProfileType.DALSAVIK_SHORT_PROFILE);
            return (p.HasPhotoId ? profile.SetPhotoId(p.PhotoId) : profile).Build();
        }

        private static ContactProfile ContactProfileOf(Account user, Account other)
        {
            return ContactProfile.CreateBuilder().SetUserId(Bytes(other.Id)).SetLogin(other.Login)
                .SetPresenceStatus(user.IsContact(other.Id) ? Visible(other) : PresenceStatus.OFFLINE).SetProfile(other.Profile).Build();
        }

        private static IEnumerable<Favorite> FavoritesOf(Account user)
        {
            return user.Favorites.Select(id => Favorite.CreateBuilder().SetType(FavoriteType.CONTACT).SetFavoriteId(Bytes(id)).AddIds(Bytes(id)).Build());
        }

        /// <summary>The contacts a user chats with become its favorites, the latest first.</summary>
        private static void AddFavorite(Account user, Account other)
        {
            if (user.IsContact(other.Id) && (user.Favorites.Count == 0 || user.Favorites[0] != other.Id))
            {
                user.Favorites.Remove(other.Id);
                user.Favorites.Insert(0, other.Id);
                Push(user.Sessions, DalsavikPushUp.FavoritesUpdatedPushUp, FavoritesUpdatedPushUp.CreateBuilder().AddRangeFavorites(FavoritesOf(user)).Build());
            }
        }
    }
}
