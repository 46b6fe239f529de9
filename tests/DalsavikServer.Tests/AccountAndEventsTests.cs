/*
 * Drives the IM API against the server that the base class provides as m_server, with one scenario
 * per test. Each test opens its own clients in using blocks, so every session closes when the test
 * ends. Client.Call passes a callback to an API method and hands back the typed result, and
 * Client.Await waits on conditions that change through notifications. Where handlers are used,
 * they are attached before the action that triggers them. Some scenarios add a second client so
 * another party can see a change, and some change the server itself through ProtocolVersion or
 * Drop.
 */
using System;
using System.IO;
using System.Linq;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Error;
using Dalsavik.IM.Model.Domain.Events;
using IEvent = Dalsavik.IM.Model.Domain.Events.IEvent;
using Dalsavik.IM.Model.Domain.Meetings;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Results;
using Xunit;

namespace DalsavikServer.Tests
{
    /// <summary>
    /// The jobs around the account and the feeds: account requests before sign-in, referral, contact
    /// events, the events feed, favorites, external networks and reconnection after a lost connection.
    /// </summary>
    public class AccountAndEventsTests : StandInTests
    {
        [Fact]
        public void ChecksAMailAndAsksForMailsBeforeSignIn()
        {
            using (Client client = new Client(m_server.Port))
            {
                IAccountService account = client.Get<IAccountService>();
                // An address that already has an account gives false, and an unknown address gives
                // true.
                Assert.False(Client.Call<BooleanResult>(cb => account.CheckMail("alice@dalsavik.test", cb)).Value);
                Assert.True(Client.Call<BooleanResult>(cb => account.CheckMail("nobody@dalsavik.test", cb)).Value);
                // Both calls are made with no session open; the test only checks that they
                // complete.
                Client.Call(cb => account.ResetPassword("alice@dalsavik.test", cb));
                Client.Call(cb => account.ResendActivationMail("carol@dalsavik.test", cb));
            }
        }

        [Fact]
        public void ChecksTheProtocolVersionAndLearnsTheSessionHost()
        {
            using (Client client = new Client(m_server.Port))
            {
                IStatusService status = client.Get<IStatusService>();

                // ServerAddress is checked only after the version check has answered.
                Assert.True(Client.Call<BooleanResult>(status.CheckProtocolVersion).Value);
                Assert.Equal("127.0.0.1", status.ServerAddress);
            }
        }

        [Fact]
        public void AClientOfAnotherProtocolVersionIsRefusedAtSignIn()
        {
            // Set before the client is created, so this client only ever meets the other version.
            m_server.ProtocolVersion = "0.0";
            using (Client client = new Client(m_server.Port))
            {
                Assert.False(Client.Call<BooleanResult>(client.Get<IStatusService>().CheckProtocolVersion).Value);
                // The version mismatch surfaces at login as OutdatedProtocolException, not as a
                // failed login result.
                Assert.Throws<OutdatedProtocolException>(() => client.Login("alice@dalsavik.test", "alice-pass"));
            }
        }

        [Fact]
        public void SignsInThroughASocialNetwork()
        {
            using (Client client = new Client(m_server.Port))
            {
                // Signs in with a network and a string, without any password. The network must
                // come back in the result, and the user id must match the profile loaded
                // afterwards.
                LoginResult login = Client.Call<LoginResult>(cb => client.Get<IAuthenticationService>().ExternalLogin(ExternalNetworkType.FACEBOOK, "test", PresenceType.AVAILABLE, cb));

                Assert.Equal(ExternalNetworkType.FACEBOOK, login.Network);
                Assert.Equal(login.UserID, Client.Call<UserProfileLoadedResult>(client.Get<IProfileService>().LoadProfile).Profile.UserId);
            }
        }

        [Fact]
        public void AddsAMailAndValidatesAPhoneNumber()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IProfileService profiles = alice.Get<IProfileService>();
                Client.Call(cb => profiles.AddEmail("alice@work.test", cb));
                // The normalized number from the add result, not the local one typed in, is the
                // key for the validation below.
                string phone = Client.Call<PhoneAddedResult>(cb => profiles.AddPhoneNumber("0612345678", "FR", cb)).NormalizedPhoneNumber;

                // The code given is the last four characters of the normalized number, which this
                // server accepts, as Validated shows below.
                Client.Call(cb => profiles.ValidatePhoneNumber(phone, phone.Substring(phone.Length - 4), cb));

                IUserProfile profile = Client.Call<UserProfileLoadedResult>(profiles.LoadProfile).Profile;
                // A mail added this way stays unvalidated, while the phone keeps both its local
                // and its normalized form.
                Assert.Contains(profile.Emails, e => e.Address == "alice@work.test" && !e.Validated);
                Assert.Contains(profile.PhoneNumbers, p => p.NormalizedPhoneNumber == phone && p.LocalPhoneNumber == "0612345678" && p.Validated);
            }
        }

        [Fact]
        public void MovesRenamesAndRemovesAContact()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IContactService contacts = alice.Get<IContactService>();
                IGroup friends = Client.Call<GroupAddedResult>(cb => alice.Get<IGroupService>().AddGroup("Friends", cb)).Group;
                // Single throws unless exactly one contact is named Bob, so the contact list must
                // hold exactly one.
                IContact bob = Client.Call<ContactsLoadedResult>(contacts.LoadContacts).Contacts.Single(c => c.Nickname == "Bob");
                Guid removed = Guid.Empty;
                // Records the removed contact's Guid. It is attached before the removal so the
                // notification is not missed.
                contacts.OnContactRemoved += (s, e) => removed = e.Notification.Guid;

                Client.Call(cb => bob.ChangeGroup(friends.Id, cb));
                Client.Call(cb => bob.UpdateContactProfile("Bobby", "", "", "", "", cb));
                Assert.Contains(Client.Call<ContactsLoadedResult>(contacts.LoadContacts).Contacts, c => c.Nickname == "Bobby" && c.GroupId.Equals(friends.Id));

                // The contact is reloaded after the rename and removed through its own Remove,
                // which is passed as the call.
                Client.Call(Client.Call<ContactsLoadedResult>(contacts.LoadContacts).Contacts.Single(c => c.Nickname == "Bobby").Remove);

                // Waits for the removal notification carrying Bob's id before reloading the list.
                Client.Await(() => removed == bob.UserId);
                Assert.Empty(Client.Call<ContactsLoadedResult>(contacts.LoadContacts).Contacts.Where(c => c.UserId == bob.UserId));
            }
        }

        [Fact]
        public void AContactSeesANewAvatar()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client bob = LoggedIn("bob"))
            {
                // This is Bob's view of Alice, and its OnProfileUpdated must fire when she changes
                // her avatar.
                IContact aliceSeen = Client.Call<ContactsLoadedResult>(bob.Get<IContactService>().LoadContacts).Contacts.Single(c => c.Nickname == "Alice");
                IBaseProfile updated = null;
                aliceSeen.OnProfileUpdated += (s, e) => updated = e.Notification.Profile;

                Guid photo = Client.Call<GuidResult>(cb => alice.Get<IProfileService>().ChangeAvatar(new byte[] { 1, 2, 3 }, cb)).Guid;

                // The update must carry the new photo id. Loading the avatar through that profile
                // must then give back the same three bytes.
                Client.Await(() => updated != null && updated.PhotoId == photo);
                Assert.Equal(new byte[] { 1, 2, 3 }, Client.Call<AvatarLoadedResult>(updated.LoadAvatar).Avatar);
            }
        }

        [Fact]
        public void ChangesThePassword()
        {
            using (Client alice = LoggedIn("alice"))
            {
                // Both passwords go through Client.Sha1 here, while Login below takes the new
                // password in plain form.
                Client.Call(cb => alice.Get<IAccountService>().UpdatePassword(Client.Sha1("alice-pass"), Client.Sha1("new-pass"), cb));
            }
            // A fresh client shows that the new password works for a new sign-in.
            using (Client alice = new Client(m_server.Port))
            {
                Assert.NotEqual(Guid.Empty, alice.Login("alice@dalsavik.test", "new-pass").UserID);
            }
        }

        [Fact]
        public void AMailInvitationCountsForTheReferralShowsInContactEventsAndIsCancelled()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IContactEventService events = alice.Get<IContactEventService>();
                IRequestedByMailContactEvent added = null;
                // The ?? keeps the first mail request seen, so later notifications cannot replace
                // it with null or with another event.
                events.OnContactEventsAdded += (s, e) => added = added ?? e.Notification.Events.OfType<IRequestedByMailContactEvent>().FirstOrDefault();

                Client.Call(cb => alice.Get<IContactService>().SendEmailsInvitation(new[] { "erin@mail.test" }, "join me", cb));

                Client.Await(() => added != null && added.Mail == "erin@mail.test");
                // One mail invitation sent must count as one sent invitation in the referral
                // program.
                Assert.Equal(1, Client.Call<ReferralProgramResult>(alice.Get<IAccountService>().LoadReferralProgram).SentInvitations);
                // Single requires exactly one mail request among the loaded contact events after
                // the send.
                IRequestedByMailContactEvent loaded = Client.Call<ContactEventsLoadedResult>(events.LoadContactsEvents).Events.OfType<IRequestedByMailContactEvent>().Single();
                Assert.Equal("erin@mail.test", loaded.Mail);

                // Cancelling through the loaded event must remove it from the next load.
                Client.Call(loaded.Cancel);
                Assert.Empty(Client.Call<ContactEventsLoadedResult>(events.LoadContactsEvents).Events.OfType<IRequestedByMailContactEvent>());
            }
        }

        [Fact]
        public void ClearingContactEventsGivesTheDateOfTheNewest()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IContactEventService events = alice.Get<IContactEventService>();
                // Max throws on an empty sequence, so the account must already have contact events
                // on the server.
                DateTime newest = Client.Call<ContactEventsLoadedResult>(events.LoadContactsEvents).Events.Max(e => e.Date);

                // Clearing read events answers with a date, which must equal the newest date
                // computed above.
                Assert.Equal(newest, Client.Call<DateResult>(events.ClearReadEvents).Date);
            }
        }

        [Fact]
        public void AnEventOfTheFeedIsReadAndUpdated()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client dave = new Client(m_server.Port))
            {
                // The account creation result is not checked; the login on the next line is what
                // shows it worked.
                Client.Call<BooleanResult>(cb => dave.Get<IAccountService>().CreateAccount("dave@dalsavik.test", Client.Sha1("dave-pass"), "Dave", "Leroy", "Dave", "", "", "", "", cb));
                Guid daveId = dave.Login("dave@dalsavik.test", "dave-pass").UserID;
                Client.Call<ContactResult>(cb => alice.Get<IContactService>().AddContact(daveId, cb));
                IEventService feed = dave.Get<IEventService>();
                // Adding Dave as a contact must leave exactly one event in his new feed: an
                // incoming invitation.
                IEvent invitation = Client.Call<EventsLoadedResult>(cb => feed.LoadEvents(null, cb)).Events.Single();
                Assert.Equal(EVENT_TYPE.INCOMING_CONTACT_INVITATION, invitation.Type);
                bool updated = false;
                feed.OnEventsUpdated += (s, e) => updated = true;

                Client.Call(cb => feed.ReadEvents(new[] { invitation.Id }, cb));

                // The test requires that the event object loaded earlier itself turns Readed, in
                // addition to OnEventsUpdated being raised.
                Client.Await(() => updated && invitation.Readed);
            }
        }

        [Fact]
        public void AContactWrittenToBecomesAFavorite()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IContactService contacts = alice.Get<IContactService>();
                Guid bobId = Client.Call<ContactsLoadedResult>(contacts.LoadContacts).Contacts.Single(c => c.Nickname == "Bob").UserId;
                bool updated = false;
                contacts.OnFavoritesUpdated += (s, e) => updated = true;
                // Sending a message in a new meeting with Bob must make him a favorite, reported
                // through OnFavoritesUpdated.
                IMeeting meeting = Client.Call<MeetingLoadedResult>(cb => alice.Get<IMeetingsService>().CreateMeeting(new[] { bobId }, new string[0], true, cb)).Meeting;

                Client.Call(cb => meeting.SendMessage("hi", cb));

                Client.Await(() => updated);
                // Any favorite entry whose Contacts include Bob's id satisfies the check.
                Assert.Contains(Client.Call<LoadFavoriteResult>(contacts.LoadFavorites).Favorites, f => f.Contacts.Contains(bobId));
            }
        }

        [Fact]
        public void FindsTheMeetingWithTheSameGuests()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IMeetingsService meetings = alice.Get<IMeetingsService>();
                Guid bobId = Client.Call<ContactsLoadedResult>(alice.Get<IContactService>().LoadContacts).Contacts.Single(c => c.Nickname == "Bob").UserId;
                IMeeting meeting = Client.Call<MeetingLoadedResult>(cb => meetings.CreateMeeting(new[] { bobId }, new string[0], true, cb)).Meeting;

                // GetLastMeeting with the same contact and string lists must return the meeting
                // just created.
                Assert.Equal(meeting.Id, Client.Call<GuidResult>(cb => meetings.GetLastMeeting(new[] { bobId }, new string[0], cb)).Guid);
            }
        }

        [Fact]
        public void ABadgeReadGoesBackToZero()
        {
            using (Client alice = LoggedIn("alice"))
            {
                Guid bobId = Client.Call<ContactsLoadedResult>(alice.Get<IContactService>().LoadContacts).Contacts.Single(c => c.Nickname == "Bob").UserId;
                IMeeting meeting = Client.Call<MeetingLoadedResult>(cb => alice.Get<IMeetingsService>().CreateMeeting(new[] { bobId }, new string[0], true, cb)).Meeting;
                // The message is sent before Bob signs in, so his badges already count it when he
                // loads them.
                Client.Call(cb => meeting.SendMessage("are you there?", cb));

                using (Client bob = LoggedIn("bob"))
                {
                    IBadge badge = Client.Call<BadgesLoadedResult>(bob.Get<IBadgeService>().LoadBadges).Badges.Single(b => b.Type == BadgeType.NewMeetings);
                    // Exactly one NewMeetings badge is expected, with a value of 1 for the one new
                    // meeting.
                    Assert.Equal(1, badge.Value);

                    Client.Call(badge.MarkAsRead);

                    // The same badge object must drop to 0 after MarkAsRead, so its value has to
                    // change in place.
                    Client.Await(() => badge.Value == 0);
                }
            }
        }

        [Fact]
        public void SyncsAndSharesOnAnExternalNetwork()
        {
            using (Client alice = LoggedIn("alice"))
            {
                // Share only has to complete, while the sync result must report the network that
                // was asked for.
                Client.Call(cb => alice.Get<IExternalNetworkService>().ExternalShare(ExternalNetworkType.FACEBOOK, cb));
                Assert.Equal(ExternalNetworkType.FACEBOOK, Client.Call<ContactsResultSync>(cb => alice.Get<IExternalNetworkService>()
                    .ExternalContactSync(ExternalNetworkType.FACEBOOK, cb)).Network);
            }
        }

        [Fact]
        public void FindsTheAccountLinkedToASocialNetworkId()
        {
            using (Client alice = LoggedIn("alice"))
            using (Client bob = LoggedIn("bob"))
            {
                // Links Bob's account to "fb-bob", and the lookups below must find it by that id.
                Client.Call(cb => bob.Get<ISocialNetworkService>().LinkAccount(SocialNetworkType.FACEBOOK, "fb-bob", cb));

                Assert.Equal("fb-bob", Client.Call<StringResult>(cb => bob.Get<ISocialNetworkService>().GetLinkedAccount(SocialNetworkType.FACEBOOK, cb)).Value);
                // Of the two ids asked for, only "fb-bob" is read from the result map, which is
                // keyed by the social id; it must give Bob's nickname.
                Assert.Equal("Bob", Client.Call<GetAssociatedDalsavikAccountsResult>(cb => alice.Get<ISocialNetworkService>()
                    .GetAssociatedDalsavikAccounts(SocialNetworkType.FACEBOOK, new[] { "fb-bob", "fb-other" }, cb)).AssociatedDalsavikAccounts["fb-bob"].Nickname);
            }
        }

        [Fact]
        public void ReconnectsAfterTheConnectionIsLost()
        {
            using (Client alice = LoggedIn("alice"))
            {
                IConnectionLost lost = null;
                // Keeps the error object, whose Reconnect is used below.
                alice.Get<IStatusService>().OnConnectionLost += (s, e) => lost = e.Notification.Error;

                // Drop cuts the connection from the server side, which must raise OnConnectionLost
                // on the client.
                m_server.Drop();

                Client.Await(() => lost != null);
                // Reconnect must return a user id, and the same client must then load its contacts
                // as before.
                Assert.NotEqual(Guid.Empty, Client.Call<LoginResult>(lost.Reconnect).UserID);
                Assert.Contains(Client.Call<ContactsLoadedResult>(alice.Get<IContactService>().LoadContacts).Contacts, c => c.Nickname == "Bob");
            }
        }
    }
}
