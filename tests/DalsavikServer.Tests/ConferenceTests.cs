/*
 * Runs the conference, whisper, demo, scheduling and dial-in features end to end against a real
 * Dalsavik.Server.Server. xUnit builds a new instance for each test, so every test gets its own
 * server and two fresh clients that are already logged in. Each client call blocks in Client.Call
 * until its callback fires, or throws on failure or after the 15-second timeout. Pushed
 * notifications are caught by handlers that set a local variable, and Client.Await polls that
 * variable. Handlers are always subscribed before the call that triggers them, so an early
 * notification is not lost.
 */
using System;
using System.IO;
using System.Linq;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Results;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;
using Xunit;

namespace DalsavikServer.Tests
{
    /// <summary>
    /// The conference jobs end to end: 004's API services and conference objects against the server
    /// stand-in, whose conference leg gets its SDP from the media stand-in, as do the clients'.
    /// </summary>
    public class ConferenceTests : IDisposable
    {
        /// <summary>
        /// Started in the constructor and stopped last in Dispose, after both clients are gone.
        /// </summary>
        private readonly Dalsavik.Server.Server m_server;
        private readonly Client m_alice, m_bob;
        /// <summary>
        /// Taken from the login results; these ids pick participants out of conference.Users and
        /// name the invitees.
        /// </summary>
        private readonly Guid m_aliceId, m_bobId;

        public ConferenceTests()
        {
            m_server = new Dalsavik.Server.Server(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"));
            m_server.Start();
            // Clients are created only after Start, because each one writes m_server.Port into its
            // own copy of environment.config.
            m_alice = new Client(m_server.Port);
            // Login goes through Client.Call, so a refused login throws here and every test in the
            // class fails before its body runs.
            m_aliceId = m_alice.Login("alice@dalsavik.test", "alice-pass").UserID;
            m_bob = new Client(m_server.Port);
            m_bobId = m_bob.Login("bob@dalsavik.test", "bob-pass").UserID;
        }

        public void Dispose()
        {
            m_alice.Dispose();
            m_bob.Dispose();
            m_server.Stop();
        }

        /// <summary>Alice creates a conference with Bob; Bob's invitation comes back.</summary>
        private IConference Create(out IInvitation invitation)
        {
            IInvitation received = null;
            // Subscribed before CreateConference so that an invitation delivered before the create
            // callback is not missed. Each call adds a handler that is never removed.
            m_bob.Get<IConferenceService>().OnInvitationReceived += (s, e) => received = e.Notification.Invitation;
            // Only Bob's id is in the invitee list, so exactly one invitation is expected.
            IConference conference = Client.Call<ConferenceResult>(cb => m_alice.Get<IConferenceService>().CreateConference(Guid.Empty, new[] { m_bobId }, cb)).Conference;
            Client.Await(() => received != null);
            invitation = received;
            return conference;
        }

        /// <summary>A participant as another sees it once on air and heard (their offer and answer exchanged).</summary>
        private static IConferenceUser UserOf(IConference conference, Guid id)
        {
            // Polls for three things at once: the user is in the list, is ONAIR, and has a VuMeter
            // above zero. Single then throws if the id appears more than once.
            Client.Await(() => conference.Users.Any(u => u.UserId == id && u.Status == ConferenceUserStatus.ONAIR && u.VuMeter > 0));
            return conference.Users.Single(u => u.UserId == id);
        }

        [Fact]
        public void TheGuestJoinsAndLeavesAndBothFindTheConferenceInTheirActivities()
        {
            IInvitation invitation;
            IConference conference = Create(out invitation);
            Assert.Equal(conference.Id, invitation.ConferenceId);

            // The Accept method group fits Call's delegate shape directly. The result is Bob's own
            // conference object, separate from Alice's.
            IConference joined = Client.Call<ConferenceResult>(invitation.Accept).Conference;
            // Each side waits to see the other, from its own object.
            UserOf(conference, m_bobId);
            UserOf(joined, m_aliceId);
            // Bob leaves first, and Alice waits until her view shows him as LEFT. Only then does
            // she leave, so the two departures happen in a fixed order.
            Client.Call(joined.Leave);
            Client.Await(() => conference.Users.Single(u => u.UserId == m_bobId).Status == ConferenceUserStatus.LEFT);
            Client.Call(conference.Leave);

            foreach (Client client in new[] { m_alice, m_bob })
            {
                // Single requires exactly one ended-conference entry per account. That holds
                // because the server is new for each test.
                IEndedConferenceHistory ended = Client.Call<ActivitiesLoadedResult>(client.Get<IActivityService>().LoadActivities).Activities
                    .OfType<IEndedConferenceHistory>().Single();
                Assert.Equal(conference.Id, ended.ConferenceInfos.Id);
            }
        }

        [Fact]
        public void JoiningAConferenceThatHasEndedIsRefused()
        {
            IInvitation invitation;
            IConference conference = Create(out invitation);
            // Alice, the only participant on air, leaves before Bob answers the still-pending
            // invitation.
            Client.Call(conference.Leave);

            // Client.Call rethrows the callback's InnerException.Cause. IsType demands exactly
            // this type, not a subclass.
            RequestExpectationException refused = Assert.IsType<RequestExpectationException>(
                Record.Exception(() => Client.Call<ConferenceResult>(invitation.Accept)));
            Assert.True(refused.Response.GetExtension(DalsavikResponse.ErrorResponse).HasExtension(DalsavikResponse.ConferenceNotFoundErrorResponse));
        }

        [Fact]
        public void TwoParticipantsWhisper()
        {
            IInvitation invitation;
            IConference conference = Create(out invitation);
            IConference joined = Client.Call<ConferenceResult>(invitation.Accept).Conference;
            // Each side takes the other's user object only after that user is on air and heard.
            IConferenceUser bob = UserOf(conference, m_bobId), alice = UserOf(joined, m_aliceId);
            IWhisperInvitation whisper = null;
            bool accepted = false, left = false;
            // alice is Alice as Bob's conference sees her, and bob is Bob as Alice's sees him.
            // Alice starts the whisper on her view of Bob. Bob receives the invitation and the
            // "left" notice on his view of Alice, and Alice gets the acceptance on her view of
            // Bob.
            alice.OnWhisperInvitationReceived += (s, e) => whisper = e.Notification.Invitation;
            bob.OnWhisperAccepted += (s, e) => accepted = true;
            alice.OnWhisperLeft += (s, e) => left = true;

            Client.Call(bob.StartWhisper);
            Client.Await(() => whisper != null);
            Client.Call(whisper.Accept);
            Client.Await(() => accepted);
            Client.Call(bob.StopWhisper);
            Client.Await(() => left);
        }

        [Fact]
        public void TheDemoConferenceIsJoinedWithItsHostAndLeft()
        {
            // The demo needs no invitee, so the method group is passed straight to Call.
            IConference demo = Client.Call<ConferenceResult>(m_alice.Get<IConferenceService>().CreateDemoConference).Conference;

            Assert.True(demo.IsDemo);
            // Exactly one user is expected in the demo conference.
            Assert.Single(demo.Users);
            Client.Call(demo.Leave);
        }

        [Fact]
        public void AScheduledConferenceReachesTheGuestAndGoesWhenCancelled()
        {
            IScheduledConferenceHistory added = null, deleted = null, own = null;
            m_bob.Get<ISchedulingService>().OnScheduleAdded += (s, e) => added = e.Notification.ShceduledConference;
            m_bob.Get<ISchedulingService>().OnScheduleDeleted += (s, e) => deleted = e.Notification.ShceduledConference;
            // Alice's own copy is captured because the cancel call is made on it, not on Bob's.
            m_alice.Get<ISchedulingService>().OnScheduleAdded += (s, e) => own = e.Notification.ShceduledConference;

            // Starts one day from now and lasts an hour. The rule string follows the iCalendar
            // recurrence syntax.
            Client.Call(cb => m_alice.Get<ISchedulingService>().CreateScheduledConference("", Guid.Empty, new[] { m_bobId }, new string[0],
                "Weekly", "", DateTime.Now.AddDays(1), TimeSpan.FromHours(1), "FREQ=WEEKLY", cb));
            // Both notifications are needed: Bob's copy for the checks, and Alice's copy for
            // cancelling.
            Client.Await(() => added != null && own != null);
            Assert.Equal("Weekly", added.ConferenceInfos.Title);
            // Besides the pushed notice, the schedule must also come back when Bob loads it
            // himself.
            Assert.Single(Client.Call<ScheduledLoadedResult>(m_bob.Get<ISchedulingService>().LoadScheduledConferences).Scheduleds);

            Client.Call(own.CancelSchedulation);
            Client.Await(() => deleted != null);
            // The pushed deletion has to refer to the same schedule id that was added.
            Assert.Equal(added.Id, deleted.Id);
        }

        [Fact]
        public void FindsDialInNumbersByCountry()
        {
            IPstnPhoneSearchService search = m_alice.Get<IPstnPhoneSearchService>();
            // Guid.Empty with level 0 loads the top of the tree. The France node's NodeId and
            // Level are then used to load the level below it.
            PhoneNode france = Client.Call<PstnPhoneNumberResult>(cb => search.LoadPhones(Guid.Empty, 0, cb)).Phones.Single(p => p.NodeCode == "FR");

            PstnPhoneNumberResult cities = Client.Call<PstnPhoneNumberResult>(cb => search.LoadPhones(france.NodeId, france.Level, cb));

            // Assert.Equal on sequences also checks order, so the cities must come back in exactly
            // this order.
            Assert.Equal(new[] { "Paris", "Lyon" }, cities.Phones.Select(p => p.Name));
            Assert.All(cities.Phones, p => Assert.True(p.IsLeaf && p.PhoneNumber.StartsWith("+33")));
        }
    }
}
