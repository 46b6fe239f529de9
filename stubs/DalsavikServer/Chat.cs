// Stand-in for the Dalsavik server: meetings and their chat, history and read timestamps.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private readonly Dictionary<Guid, MeetingState> m_meetings = new Dictionary<Guid, MeetingState>();

        private void RegisterChat()
        {
            On(DalsavikRequest.GetMeetingRequest, DalsavikResponse.MeetingGetResponse, (c, r) =>
            {
                MeetingState meeting = FindMeeting(Participants(c.User, r.ContactIdsList, r.ContactMailsList));
                if (meeting == null)
                {
                    throw NotFound("no meeting with these users");
                }
                return MeetingGetResponse.CreateBuilder().SetMeetingId(Bytes(meeting.Id)).Build();
            });
            On(DalsavikRequest.CreateMeetingRequest, DalsavikResponse.MeetingCreatedResponse, (c, r) =>
            {
                MeetingState meeting = MeetingWith(c, Participants(c.User, r.ContactIdsList, r.ContactMailsList), r.KeepHistory);
                return MeetingCreatedResponse.CreateBuilder().SetMeeting(MeetingOf(meeting, c.User, 1, long.MaxValue)).Build();
            });

            On(DalsavikRequest.SendChatMessageRequest, (c, r) =>
            {
                // A message sent to a user rather than to a meeting goes to the meeting of the two.
                MeetingState meeting = m_accounts.ContainsKey(ToGuid(r.MeetingId))
                    ? MeetingWith(c, Participants(c.User, new[] { r.MeetingId }, new string[0]), true) : MeetingOf(c.User, r.MeetingId);
                MeetingEvent said = MeetingEventOf(meeting, c.User, MeetingEventType.MESSAGE_SENT, r.Message);
                meeting.Events.Add(said);
                meeting.ReadAt[c.User.Id] = said.Timestamp;
                foreach (Account other in meeting.Participants.Where(id => id != c.User.Id).Select(id => m_accounts[id]))
                {
                    Push(other.Sessions, DalsavikPushUp.ChatMessageReceivedPushUp, ChatMessageReceivedPushUp.CreateBuilder()
                        .SetUserId(Bytes(c.User.Id)).SetTimestamp(said.Timestamp).SetMessage(r.Message).Build());
                    Push(c.User.Sessions, DalsavikPushUp.OwnChatMessageSentPushUp, OwnChatMessageSentPushUp.CreateBuilder()
                        .SetUserId(Bytes(other.Id)).SetTimestamp(said.Timestamp).SetMessage(r.Message).Build());
                    Bump(other, BadgeCounterType.MEETING, 1);
                    AddFavorite(c.User, other);
                }
                PushMeeting(meeting, null);
            });

            On(DalsavikRequest.LoadMeetingsRequest, DalsavikResponse.MeetingsLoadedResponse, (c, r) =>
            {
                IEnumerable<MeetingState> meetings = m_meetings.Values.Where(m => m.Participants.Contains(c.User.Id))
                    .OrderByDescending(m => m.Events.Last().Timestamp);
                if (r.HasLastMeetingId && ToGuid(r.LastMeetingId) != Guid.Empty)
                {
                    meetings = meetings.SkipWhile(m => m.Id != ToGuid(r.LastMeetingId)).Skip(1);
                }
                else if (r.LastTimestamp > 0)
                {
                    meetings = meetings.Where(m => m.Events.Last().Timestamp < r.LastTimestamp);
                }
                return MeetingsLoadedResponse.CreateBuilder()
                    .AddRangeMeetings(meetings.Take(r.NbMeetings > 0 ? r.NbMeetings : int.MaxValue).Select(m => MeetingOf(m, c.User, 1, long.MaxValue))).Build();
            });
            On(DalsavikRequest.LoadMeetingDetailsRequest, DalsavikResponse.MeetingDetailsLoadedResponse, (c, r) =>
                MeetingDetailsLoadedResponse.CreateBuilder().SetMeeting(MeetingOf(MeetingOf(c.User, r.MeetingId), c.User,
                    r.NbMeetingEvents > 0 ? r.NbMeetingEvents : int.MaxValue, r.LastEventTimestamp > 0 ? r.LastEventTimestamp : long.MaxValue)).Build());
            On(DalsavikRequest.ReadMeetingRequest, (c, r) =>
            {
                MeetingState meeting = MeetingOf(c.User, r.MeetingId);
                long before = meeting.ReadAt.ContainsKey(c.User.Id) ? meeting.ReadAt[c.User.Id] : 0;
                if (r.Timestamp > before)
                {
                    meeting.ReadAt[c.User.Id] = r.Timestamp;
                    Push(SessionsOf(c.User, c), DalsavikPushUp.MeetingReadTimestampUpdatedPushUp,
                        MeetingReadTimestampUpdatedPushUp.CreateBuilder().SetMeetingId(Bytes(meeting.Id)).SetReadTimestamp(r.Timestamp).Build());
                    Bump(c.User, BadgeCounterType.MEETING, -meeting.Events.Count(e => e.MeetingType == MeetingEventType.MESSAGE_SENT
                        && ToGuid(e.ProfileId) != c.User.Id && e.Timestamp > before && e.Timestamp <= r.Timestamp));
                }
            });
        }

        /// <summary>The user and the users named by id or login, each once, in a set order.</summary>
        private List<Guid> Participants(Account user, IEnumerable<ByteString> ids, IEnumerable<string> mails)
        {
            return ids.Select(id => Find(ToGuid(id)).Id)
                .Concat(mails.Select(mail => (FindByLogin(mail) ?? throw NotFound("no user " + mail)).Id))
                .Concat(new[] { user.Id }).Distinct().OrderBy(id => id).ToList();
        }

        /// <summary>The meeting of these participants, made (and told to them) if there is none yet.</summary>
        private MeetingState MeetingWith(Connection connection, List<Guid> participants, bool keepHistory)
        {
            MeetingState meeting = FindMeeting(participants);
            if (meeting == null)
            {
                meeting = new MeetingState { Participants = participants, KeepHistory = keepHistory };
                m_meetings.Add(meeting.Id, meeting);
                meeting.Events.Add(MeetingEventOf(meeting, connection.User, MeetingEventType.MEETING_CREATED));
                meeting.ReadAt[connection.User.Id] = Now();
                PushMeeting(meeting, connection);
            }
            return meeting;
        }

        private MeetingState FindMeeting(List<Guid> participants)
        {
            return m_meetings.Values.FirstOrDefault(m => m.Participants.SequenceEqual(participants));
        }

        private MeetingState MeetingOf(Account user, ByteString id)
        {
            MeetingState meeting;
            if (!m_meetings.TryGetValue(ToGuid(id), out meeting) || !meeting.Participants.Contains(user.Id))
            {
                throw NotFound("no meeting " + ToGuid(id));
            }
            return meeting;
        }

        private static MeetingEvent MeetingEventOf(MeetingState meeting, Account by, MeetingEventType type, string message = null)
        {
            MeetingEvent.Builder e = MeetingEvent.CreateBuilder().SetMeetingId(Bytes(meeting.Id)).SetTimestamp(Math.Max(Now(), meeting.Events.Count > 0 ? meeting.Events.Last().Timestamp + 1 : 0))
                .SetMeetingEventId(Bytes(Guid.NewGuid())).SetMeetingType(type).SetProfileId(Bytes(by.Id));
            return (message != null ? e.AddAttributes(Param.CreateBuilder().SetKey("msg").SetValue(message).Build()) : e).Build();
        }

        /// <summary>A meeting as the user sees it: the others in it, and up to count events before a time, the latest first.</summary>
        private Meeting MeetingOf(MeetingState meeting, Account user, int count, long before)
        {
            long read;
            Meeting.Builder m = Meeting.CreateBuilder().SetMeetingId(Bytes(meeting.Id))
                .AddRangeParticipants(meeting.Participants.Where(id => id != user.Id).Select(id => ShortProfileOf(m_accounts[id])))
                .AddRangeMeetingEvents(Enumerable.Reverse(meeting.Events).Where(e => e.Timestamp < before).Take(count))
                .SetReadTimestamp(meeting.ReadAt.TryGetValue(user.Id, out read) ? read : 0);
            return (meeting.Conference != null ? m.SetConferenceInfo(meeting.Conference) : m).Build();
        }

        /// <summary>Tells every session in the meeting (but one) of its latest state.</summary>
        private void PushMeeting(MeetingState meeting, Connection except)
        {
            foreach (Account account in meeting.Participants.Select(id => m_accounts[id]))
            {
                Push(SessionsOf(account, except), DalsavikPushUp.MeetingAddedOrUpdatedPushUp,
                    MeetingAddedOrUpdatedPushUp.CreateBuilder().AddMeetings(MeetingOf(meeting, account, 1, long.MaxValue)).Build());
            }
        }
    }
}
