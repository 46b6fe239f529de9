/*
 * Maps protocol buffer messages to domain objects with the AutoMapper engine resolved from the
 * client's container. It covers contacts, meetings, created and ended conferences, enum converters
 * and scheduled participants. Each test instance builds and disposes its own container. Guids go
 * over the wire as byte strings through ToByteString and are compared back as Guids.
 */
using System;
using System.Linq;
using AutoMapper;
using Castle.Windsor;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Domain.Events;
using Dalsavik.IM.Engine.Monitoring;
using Dalsavik.IM.Model.Extensions;
using Dalsavik.IM.Model.Monitor;
using Xunit;
using PB = Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Tests
{
    /// <summary>
    /// The mapper as IMInstaller configures it (every profile of Model/Mappers, destinations built by
    /// the container).
    /// </summary>
    public class MapperTests : IDisposable
    {
        private readonly IWindsorContainer m_container = IMContainer.Create();
        private readonly IMappingEngine m_engine;

        public MapperTests()
        {
            m_engine = m_container.Resolve<IMappingEngine>();
        }

        public void Dispose()
        {
            m_container.Dispose();
        }

        /// <summary>
        /// Builds a protocol short profile from an id and a nickname, always with the same
        /// short-profile type; the invitation test checks both after mapping.
        /// </summary>
        private static PB.ShortProfile User(Guid id, string nickname)
        {
            return PB.ShortProfile.CreateBuilder().SetUserId(id.ToByteString()).SetNickname(nickname)
                .SetShortProfileType(PB.ShortProfileType.DALSAVIK_SHORT_PROFILE).Build();
        }

        [Fact]
        public void Contact_gets_its_group_and_presence()
        {
            Guid userId = Guid.NewGuid(), groupId = Guid.NewGuid();
            // The protocol group type and the domain group type use different names here, so the
            // converter must map REQUESTED_BY_SOCIAL_NETWORK onto REQUESTED_IN_SN.
            PB.Contact source = PB.Contact.CreateBuilder().SetUserId(userId.ToByteString()).SetLogin("ann@example.org").SetNickname("Ann")
                .SetGroupId(PB.GroupId.CreateBuilder().SetId(groupId.ToByteString()).SetType(PB.GroupType.REQUESTED_BY_SOCIAL_NETWORK).Build())
                .SetPresenceStatus(PB.PresenceStatus.BUSY).Build();

            Contact contact = m_engine.Map<Contact>(source);

            Assert.Equal(userId, contact.UserId);
            Assert.Equal("ann@example.org", contact.Login);
            Assert.Equal("Ann", contact.Nickname);
            Assert.Equal(groupId, contact.GroupId.Id);
            Assert.Equal(GroupType.REQUESTED_IN_SN, contact.GroupId.Type);
            Assert.Equal(PresenceType.BUSY, contact.Presence);
        }

        [Fact]
        public void Meeting_without_events_maps_with_no_last_event()
        {
            // The meeting carries only an id and no events.
            PB.Meeting source = PB.Meeting.CreateBuilder().SetMeetingId(Guid.NewGuid().ToByteString()).Build();

            var meeting = m_engine.Map<Dalsavik.IM.Model.Domain.Meetings.Meeting>(source);

            // With no events, the mapping leaves LastEvent null instead of failing.
            Assert.Null(meeting.LastEvent);
        }

        [Fact]
        public void Created_conference_gets_its_infos_and_invited_participants()
        {
            Guid conferenceId = Guid.NewGuid(), bob = Guid.NewGuid(), eve = Guid.NewGuid();
            // The first invitation has a countdown of 30000 and the second has none, so both the
            // set and the unset case of that optional field are covered.
            PB.ConferenceCreatedResponse source = PB.ConferenceCreatedResponse.CreateBuilder()
                .SetConferenceId(conferenceId.ToByteString()).SetSecurityToken("token")
                .SetConferenceManagerHost("127.0.0.1").SetConferenceManagerPort(4001)
                .SetConferenceInfo(PB.ConferenceInfo.CreateBuilder().SetConferenceId(conferenceId.ToByteString())
                    .SetConferenceTitle("Weekly").SetConferenceType(PB.ConferenceType.MEET_NOW).Build())
                .AddInvitations(PB.Invitation.CreateBuilder().SetUser(User(bob, "Bob")).SetCountdownTimestamp(30000).Build())
                .AddInvitations(PB.Invitation.CreateBuilder().SetUser(User(eve, "Eve")).Build())
                .Build();
            // A conference is built for the signed-in user.
            m_container.Resolve<IMonitoringEngine>().Publish(new AuthenticatedMonitorEvent { UserId = Guid.NewGuid() });

            // Host and port come from the response's conference manager fields, while title and
            // type come from its conference info.
            Conference conference = m_engine.Map<Conference>(source);

            Assert.Equal(conferenceId, conference.Id);
            Assert.Equal("token", conference.SecurityToken);
            Assert.Equal("127.0.0.1", conference.ManagerHost);
            Assert.Equal(4001, conference.ManagerPort);
            Assert.Equal("Weekly", conference.Infos.Title);
            Assert.Equal(ConferenceType.MeetNow, conference.Infos.Type);
            ContactInvitation[] invitations = conference.Invitations.ToArray();
            // The invitations keep the order of the protocol list.
            Assert.Equal(new[] { bob, eve }, invitations.Select(i => i.User.UserId));
            Assert.Equal("Bob", invitations[0].User.Nickname);
            Assert.Equal(ProfileType.Dalsavik, invitations[0].User.Type);
            Assert.Equal(30000L, invitations[0].CountDownTimestamp);
            // An unset countdown maps to null, not to zero.
            Assert.Null(invitations[1].CountDownTimestamp);
        }

        [Fact]
        public void Ended_conference_becomes_a_history_with_its_participants_status_and_duration()
        {
            // The timestamp is built from a UTC time by ToUnixTimestamp.
            long timestamp = new DateTime(2020, 5, 4, 10, 0, 0, DateTimeKind.Utc).ToUnixTimestamp();
            Guid bob = Guid.NewGuid();
            PB.EndedConferenceActivity source = PB.EndedConferenceActivity.CreateBuilder()
                .SetTimestamp(timestamp).SetDuration(90000).SetStatus(PB.EndedConferenceActivityStatus.CANCELLED)
                .SetConferenceInfo(PB.ConferenceInfo.CreateBuilder().SetConferenceTitle("Review").SetConferenceType(PB.ConferenceType.SCHEDULED).Build())
                .AddParticipants(User(bob, "Bob")).Build();

            EndedConferenceHistory history = m_engine.Map<EndedConferenceHistory>(source);

            // The mapping turns the timestamp back into local time, so the expected value is the
            // same UTC instant passed through ToLocalTime, and the assertion holds in any time
            // zone.
            Assert.Equal(new DateTime(2020, 5, 4, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), history.Date);
            // The duration passes through unchanged as a long.
            Assert.Equal(90000L, history.Duration);
            Assert.Equal(EndedConferenceHistoryStatus.CANCELLED, history.Status);
            Assert.Equal("Review", history.ConferenceInfos.Title);
            Assert.Equal(ConferenceType.Scheduled, history.ConferenceInfos.Type);
            // The participants become the history's contacts, in list order.
            Assert.Equal(new[] { bob }, history.Contacts.Select(c => c.UserId));
        }

        /// <summary>
        /// The converters of Model/Converter, one protocol value and the domain value it must become
        /// per branch (the protocol names were re-pointed where 004 used other names).
        /// </summary>
        [Theory]
        [InlineData(PB.PresenceStatus.AVAILABLE, PresenceType.AVAILABLE)]
        [InlineData(PB.GroupType.DEFAULT, GroupType.DEFAULT)]
        [InlineData(PB.GroupType.USER, GroupType.USER)]
        [InlineData(PB.GroupType.REQUESTED_BY_MAIL, GroupType.REQUESTED_BY_MAIL)]
        [InlineData(PB.ParticipantStatus.ON_AIR, ConferenceUserStatus.ONAIR)]
        [InlineData(PB.ParticipantStatus.LATER, ConferenceUserStatus.LATER)]
        [InlineData(PB.ParticipantStatus.DECLINE, ConferenceUserStatus.DECLINE)]
        [InlineData(PB.ParticipantStatus.LEFT, ConferenceUserStatus.LEFT)]
        [InlineData(PB.ScheduledMeetParticipantStatus.NEEDS_ACTION, ScheduledParticipantStatus.Pending)]
        [InlineData(PB.ScheduledMeetParticipantStatus.DECLINED, ScheduledParticipantStatus.Declined)]
        [InlineData(PB.ScheduledMeetParticipantStatus.TENTATIVE, ScheduledParticipantStatus.Pending)]
        [InlineData(PB.FavoriteType.GROUP, FavoriteType.Group)]
        [InlineData(PB.FavoriteType.CONTACT, FavoriteType.Contact)]
        [InlineData(PB.ExternalNetwork.FACEBOOK, ExternalNetworkType.FACEBOOK)]
        [InlineData(PB.ExternalNetwork.YAHOO, ExternalNetworkType.YAHOO)]
        [InlineData(PB.EventType.MISSED_CONFERENCE_BUNDLE, EVENT_TYPE.MISSED_CONFERENCE_BUNDLE)]
        [InlineData(PB.EventType.OUTGOING_EXTERNAL_CONTACT_INVITATION, EVENT_TYPE.OUTGOING_EXTERNAL_CONTACT_INVITATION)]
        [InlineData(PB.ShortProfileType.EXTERNAL_SHORT_PROFILE, ProfileType.External)]
        [InlineData(PB.ShortProfileType.DEMO_SHORT_PROFILE, ProfileType.Demo)]
        [InlineData(PB.EndedConferenceActivityStatus.ATTENDED, EndedConferenceHistoryStatus.ATTENDED)]
        [InlineData(PB.ConferenceType.DEMO, ConferenceType.Demo)]
        public void Converter_turns_the_protocol_value_into_the_domain_value(object source, object expected)
        {
            // InlineData supplies both values as object, so Map is closed by reflection over the
            // runtime type of the expected value and invoked with the protocol value. For example,
            // ON_AIR goes through Map<ConferenceUserStatus> and must give ONAIR.
            object mapped = typeof(IMappingEngine).GetMethod("Map").MakeGenericMethod(expected.GetType()).Invoke(m_engine, new[] { source });

            // Assert.Equal on boxed enums compares both the type and the value, so the right
            // number in the wrong enum type fails.
            Assert.Equal(expected, mapped);
        }

        [Fact]
        public void Scheduled_participant_is_external_without_a_user_id_and_a_member_with_one()
        {
            // This participant has only a mail and no profile.
            PB.ScheduledMeetParticipant external = PB.ScheduledMeetParticipant.CreateBuilder().SetMail("guest@example.org").Build();
            PB.ScheduledMeetParticipant member = PB.ScheduledMeetParticipant.CreateBuilder()
                .SetProfile(User(Guid.NewGuid(), "Bob")).Build();

            // The mapping picks the concrete participant class: a participant without a profile
            // becomes external, and one with a profile becomes a network member.
            Assert.IsType<ScheduledExternalParticipant>(m_engine.Map<IScheduledParticipant>(external));
            Assert.IsType<ScheduledDalsavikParticipant>(m_engine.Map<IScheduledParticipant>(member));
        }
    }
}
