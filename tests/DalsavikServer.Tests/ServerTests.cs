/*
 * Checks login, contacts, presence, chat, groups, profile, search and badges end to end. Each test
 * gets a new server from StandInTests. Tests open their own clients in using blocks, so the
 * clients are disposed before the base Dispose stops the server. Calls block through Client.Call
 * and rethrow the callback's failure cause. Pushed notifications are caught by handlers subscribed
 * beforehand and waited for with Client.Await.
 */
using System;
using System.IO;
using System.Linq;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Results;
using Xunit;

namespace DalsavikServer.Tests
{
    /// <summary>
    /// The client's jobs end to end: 004's API services against the server stand-in, started on a
    /// free loopback port with the accounts of users.txt (alice and bob are contacts).
    /// </summary>
    public class ServerTests : StandInTests
    {
        /// <summary>
        /// Does a full contact-list round trip on every call. Single throws when the nickname is
        /// missing or appears more than once.
        /// </summary>
        private static IContact ContactOf(Client client, string nickname)
        {
            return Client.Call<ContactsLoadedResult>(client.Get<IContactService>().LoadContacts).Contacts.Single(c => c.Nickname == nickname);
        }

        [Fact]
        public void LogsInAndRefusesAWrongPasswordOrAnInactiveAccount()
        {
            // A client that is not yet logged in, so all three logins run in turn on the same
            // connection. The failed attempts come first, so the last one shows the client can
            // still log in afterwards.
            using (Client client = new Client(m_server.Port))
            {
                Assert.Throws<AuthenticationFailedException>(() => client.Login("alice@dalsavik.test", "wrong"));
                Assert.Throws<AccountNotActivatedException>(() => client.Login("carol@dalsavik.test", "carol-pass"));
                Assert.NotEqual(Guid.Empty, client.Login("alice@dalsavik.test", "alice-pass").UserID);
            }
        }

        [Fact]
        public void LoadsContactsWithGroupsAndPresence()
        {
            // Bob's client is never used, but it keeps him logged in. Login always sends
            // AVAILABLE, which is the presence checked below.
            using (LoggedIn("bob"))
            using (Client alice = LoggedIn("alice"))
            {
                Assert.Contains(Client.Call<GroupsLoadedResult>(alice.Get<IGroupService>().LoadGroups).Groups, g => g.Id == Groups.Default);
                IContact bob = ContactOf(alice, "Bob");
                Assert.Equal(Groups.Default, bob.GroupId);
                Assert.Equal(PresenceType.AVAILABLE, bob.Presence);
            }
        }

        [Fact]
        public void AddsAContactTheOtherAccepts()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client dave = new Client(m_server.Port))
            {
                // The account is created on a client that is not yet logged in. The password is
                // hashed with the same Sha1 that Login uses, so the login that follows matches it.
                Client.Call<BooleanResult>(cb => dave.Get<IAccountService>().CreateAccount("dave@dalsavik.test", Client.Sha1("dave-pass"), "Dave", "Leroy", "Dave", "", "", "", "", cb));
                Guid daveId = dave.Login("dave@dalsavik.test", "dave-pass").UserID;

                IContact added = Client.Call<ContactResult>(cb => alice.Get<IContactService>().AddContact(daveId, cb)).Contact;
                // Until Dave accepts, the new contact sits in the RequestedInApp group.
                Assert.Equal(Groups.RequestedInApp, added.GroupId);
                // Exactly one received in-app request must be waiting among Dave's contact events.
                IReceivedInAppContactEvent request = Client.Call<ContactEventsLoadedResult>(dave.Get<IContactEventService>().LoadContactsEvents)
                    .Events.OfType<IReceivedInAppContactEvent>().Single();
                Client.Call<ContactResult>(request.Accept);

                // The list is reloaded so the check sees the server's state after acceptance, not
                // the earlier local object.
                Assert.Equal(Groups.Default, ContactOf(alice, "Dave").GroupId);
            }
        }

        [Fact]
        public void APresenceChangeReachesAContact()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client bob = LoggedIn("bob"))
            {
                IContact aliceSeen = ContactOf(bob, "Alice");
                PresenceType? seen = null;
                // The handler goes on the contact object from Bob's list before Alice changes her
                // presence. seen stays null until the event fires.
                aliceSeen.OnPresenceChanged += (s, e) => seen = e.Notification.Presence;

                Client.Call(cb => alice.Get<IProfileService>().ChangePresence(PresenceType.BUSY, cb));

                Client.Await(() => seen == PresenceType.BUSY);
            }
        }

        [Fact]
        public void AChatMessageReachesTheOtherAndStaysInTheHistory()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client bob = LoggedIn("bob"))
            {
                IContact aliceSeen = ContactOf(bob, "Alice");
                string received = null;
                aliceSeen.OnMessageReceived += (s, e) => received = e.Notification.Message;

                IMeeting meeting = Client.Call<MeetingLoadedResult>(cb => alice.Get<IMeetingsService>().CreateMeeting(new[] { ContactOf(alice, "Bob").UserId }, new string[0], true, cb)).Meeting;
                Client.Call(cb => meeting.SendMessage("hello bob", cb));

                // Live delivery is awaited first, and only then is the stored history checked.
                Client.Await(() => received == "hello bob");
                // Single requires that Bob has exactly one meeting, the one Alice just created.
                IMeeting bobs = Client.Call<MeetingsLoadedResult>(cb => bob.Get<IMeetingsService>().LoadMeetings(null, cb)).Meetings.Single();
                Assert.Contains(Client.Call<MeetingDetailsLoadedResult>(cb => bobs.LoadDetails(true, cb)).Events,
                    e => e.Type == MeetingEventType.MESSAGE_SENT && e.Attributes["msg"] == "hello bob");
            }
        }

        [Fact]
        public void CreatesRenamesAndRemovesAGroup()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IGroupService groups = alice.Get<IGroupService>();
                IGroup group = Client.Call<GroupAddedResult>(cb => groups.AddGroup("Friends", cb)).Group;
                Client.Call(cb => group.UpdateName("Pals", cb));
                // The list is reloaded from the server to confirm the rename was stored there, not
                // only on the local object.
                Assert.Contains(Client.Call<GroupsLoadedResult>(groups.LoadGroups).Groups, g => g.Id == group.Id && g.Name == "Pals");

                Client.Call(group.Remove);

                // Reloading again shows the removal took effect on the server.
                Assert.DoesNotContain(Client.Call<GroupsLoadedResult>(groups.LoadGroups).Groups, g => g.Id == group.Id);
            }
        }

        [Fact]
        public void UpdatesTheProfile()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IUserProfile profile = Client.Call<UserProfileLoadedResult>(alice.Get<IProfileService>().LoadProfile).Profile;
                profile.City = "Oslo";
                // Edits made on the profile object stay local until CommitUpdate sends them. The
                // reload below reads the stored value back.
                Client.Call(profile.CommitUpdate);

                Assert.Equal("Oslo", Client.Call<UserProfileLoadedResult>(alice.Get<IProfileService>().LoadProfile).Profile.City);
            }
        }

        [Fact]
        public void SearchesByNameAndByMail()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IContactService contacts = alice.Get<IContactService>();
                // Exactly one profile must match the full-name search.
                Assert.Equal("Bob", Client.Call<SearchContactsResult>(cb => contacts.SearchByFullname("durand", cb)).Profiles.Single().Nickname);
                Assert.Equal("Bob", Client.Call<SearchContactResult>(cb => contacts.SearchByMail("bob@dalsavik.test", cb)).User.Nickname);
            }
        }

        [Fact]
        public void CountsABadgeForAMessageMissedWhileAway()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IMeeting meeting = Client.Call<MeetingLoadedResult>(cb => alice.Get<IMeetingsService>().CreateMeeting(new[] { ContactOf(alice, "Bob").UserId }, new string[0], true, cb)).Meeting;
                // Bob has no client at this point, so the message arrives while he is away.
                Client.Call(cb => meeting.SendMessage("are you there?", cb));

                using (Client bob = LoggedIn("bob"))
                {
                    // Bob logs in only after the message was sent. The count is 1 because exactly
                    // one message was missed.
                    Assert.Equal(1, Client.Call<BadgesLoadedResult>(bob.Get<IBadgeService>().LoadBadges).Badges.Single(b => b.Type == BadgeType.NewMeetings).Value);
                }
            }
        }

        [Fact]
        public void LoggingOutShowsOfflineToContacts()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client bob = LoggedIn("bob"))
            {
                IContact aliceSeen = ContactOf(bob, "Alice");
                PresenceType? seen = null;
                aliceSeen.OnPresenceChanged += (s, e) => seen = e.Notification.Presence;

                // Alice's client stays alive inside the using block. Only the Logout call should
                // turn her OFFLINE for Bob.
                Client.Call(alice.Get<IAuthenticationService>().Logout);

                Client.Await(() => seen == PresenceType.OFFLINE);
            }
        }
    }
}
