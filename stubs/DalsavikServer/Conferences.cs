// Stand-in for the Dalsavik server: conferences. Created with chosen contacts, "meet now" or from a
// meeting; invitations pushed to the guests; joined, declined, put off, left, rejoined and recalled over
// the media connection (this same server: it names itself as the conference manager). The server's own
// leg gets its SDP offer from the media stand-in (005's MediaAPI), and the participants' offers and
// answers to each other go through here. The conference ends when the last one on air leaves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dalsavik.Media;
using Dalsavik.Media.Peer;
using Dalsavik.Media.Settings;
using Dalsavik.Protobuf.Protocol;
using Google.ProtocolBuffers;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        /// <summary>How long an invitation rings (as long as the client counts down from the time it began).</summary>
        private const long Ringing = 30000;

        private readonly Dictionary<Guid, Conf> m_conferences = new Dictionary<Guid, Conf>();
        private readonly Random m_random = new Random();

        private void RegisterConferences()
        {
            On(DalsavikRequest.CreateConferenceRequest, DalsavikResponse.ConferenceCreatedResponse, (c, r) =>
                Created(NewConference(c, ConferenceType.STANDARD, ToGuid(r.MeetingId), null, null), c.User));

            On(DalsavikRequest.CreateMeetNowConferenceRequest, DalsavikResponse.ConferenceCreatedResponse, (c, r) =>
            {
                Conf conf = NewConference(c, ConferenceType.MEET_NOW, ToGuid(r.MeetingId), null, null);
                Invite(conf, c.User, r.GuestIdsList.Select(id => Find(ToGuid(id)))
                    .Concat(r.GuestMailsList.Select(FindByLogin).Where(a => a != null)), c);
                return Created(conf, c.User);
            });

            On(DalsavikRequest.InviteUserRequest, DalsavikResponse.UserInvitedResponse, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                return UserInvitedResponse.CreateBuilder()
                    .AddRangeInvitations(Invite(conf, c.User, r.GuestUsersList.Select(id => Find(ToGuid(id))), c)).Build();
            });

            On(DalsavikRequest.RecallUserRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Invite(conf, c.User, r.GuestUsersList.Select(id => Find(ToGuid(id))), c);
            });

            On(DalsavikRequest.JoinConferenceRequest, DalsavikResponse.ConferenceJoinedResponse, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Member member = MemberOf(conf, r.UserId);
                member.Device = r.DeviceType;
                OnAir(conf, member, c);
                return ConferenceJoinedResponse.CreateBuilder().SetSsrc(conf.Ssrc).SetQualityIndicator(member.Quality)
                    .AddRangeParticipants(ParticipantsOf(conf)).Build();
            }, true);

            On(DalsavikRequest.RejoinConferenceRequest, DalsavikResponse.ConferenceRejoinedResponse, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                OnAir(conf, MemberOf(conf, r.UserId), c);
                return ConferenceRejoinedResponse.CreateBuilder().AddRangeParticipants(ParticipantsOf(conf)).Build();
            }, true);

            On(DalsavikRequest.DeclineInvitationRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                SetStatus(conf, MemberOf(conf, r.UserId), ParticipantStatus.DECLINE);
            }, true);

            On(DalsavikRequest.LaterInvitationRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                SetStatus(conf, MemberOf(conf, r.UserId), ParticipantStatus.LATER);
            }, true);

            On(DalsavikRequest.LeaveConferenceRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Leave(conf, MemberOf(conf, r.UserId));
            }, true);

            // The answers to the server's offer, and those a participant makes to another's offer.
            On(DalsavikRequest.CreateConferenceAnswerRequest, (c, r) =>
                Answer(ConferenceOf(r.ConferenceId, r.SecurityToken), r.UserId, r.ToPeerId, r.SessionDescription, r.SessionCandidatesList), true);
            On(DalsavikRequest.CreateConferenceAnswerV2Request, DalsavikResponse.AnswerCreatedV2Response, (c, r) =>
            {
                AnswerCreatedV2Response.Builder response = AnswerCreatedV2Response.CreateBuilder();
                bool done = Answer(ConferenceOf(r.ConferenceId, r.SecurityToken), r.UserId, r.ToPeerId, r.SessionDescription, r.SessionCandidatesList);
                return (done ? response.SetSucceded(true).SetSuccededPeerId(r.ToPeerId)
                    : response.SetFailedPeer(AnswerCreatedV2Response.Types.FailedPeer.CreateBuilder().SetPeerId(r.ToPeerId).Build())).Build();
            }, true);

            On(DalsavikRequest.CreateConferenceOffersRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                foreach (CreateConferenceOffersRequest.Types.Offer offer in r.OffersList)
                {
                    Offer(conf, r.UserId, offer.ToPeerId, offer.SessionDescription, offer.SessionCandidatesList);
                }
            }, true);
            On(DalsavikRequest.CreateConferenceOffersV2Request, DalsavikResponse.OffersCreatedV2Response, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                OffersCreatedV2Response.Builder response = OffersCreatedV2Response.CreateBuilder();
                foreach (CreateConferenceOffersV2Request.Types.Offer offer in r.OffersList)
                {
                    if (Offer(conf, r.UserId, offer.ToPeerId, offer.SessionDescription, offer.SessionCandidatesList))
                    {
                        response.AddSuccededPeerIds(offer.ToPeerId);
                    }
                    else
                    {
                        response.AddFailedPeers(OffersCreatedV2Response.Types.FailedPeer.CreateBuilder().SetPeerId(offer.ToPeerId).Build());
                    }
                }
                return response.Build();
            }, true);

            // Quality: what a participant now sends is told to the others; asking for better quality also
            // asks the others to send at it.
            On(DalsavikRequest.UpdateConferenceQualityRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Member member = MemberOf(conf, r.UserId);
                SetQuality(conf, member, r.TargetQualityIndicator);
                foreach (Member other in OnAirOf(conf).Where(m => m != member))
                {
                    PushTo(other.Media, DalsavikPushUp.ConferenceCodecQualityRequestedPushUp, ConferenceCodecQualityRequestedPushUp.CreateBuilder()
                        .SetConferenceId(Bytes(conf.Id)).SetFromUserId(Bytes(member.Id)).SetQualityIndicator(r.TargetQualityIndicator).Build());
                }
            }, true);
            On(DalsavikRequest.DecreaseConferenceQualityRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                SetQuality(conf, MemberOf(conf, r.UserId), r.CurrentQualityIndicator);
            }, true);

            // Joined or declined on one device: the user's other sessions are told.
            OnNotice(DalsavikPushDown.ConferenceJoinedPushDown, (c, p) => Push(OthersOf(c), DalsavikPushUp.OwnConferenceJoinedPushUp,
                OwnConferenceJoinedPushUp.CreateBuilder().SetConferenceId(p.ConferenceId).Build()));
            OnNotice(DalsavikPushDown.ConferenceDeclinedPushDown, (c, p) => Push(OthersOf(c), DalsavikPushUp.OwnConferenceDeclinedPushUp,
                OwnConferenceDeclinedPushUp.CreateBuilder().SetConferenceId(p.ConferenceId).Build()));
        }

        private Conf NewConference(Connection connection, ConferenceType type, Guid meetingId, string title, string description)
        {
            Conf conf = new Conf
            {
                Type = type,
                Owner = connection.User,
                MeetingId = meetingId,
                Title = title ?? "",
                Description = description ?? "",
                Pin = m_random.Next(100000, 1000000).ToString(),
                Started = Now()
            };
            conf.Members.Add(new Member { Id = connection.User.Id, User = connection.User, InvitedAt = conf.Started });
            StartMedia(conf);
            m_conferences.Add(conf.Id, conf);

            MeetingState meeting;
            if (m_meetings.TryGetValue(meetingId, out meeting))
            {
                meeting.Conference = InfoOf(conf);
                meeting.Events.Add(MeetingEventOf(meeting, connection.User, MeetingEventType.CONFERENCE_STARTED));
                PushMeeting(meeting, null);
            }
            Push(SessionsOf(connection.User, connection), DalsavikPushUp.OwnConferenceCreatedPushUp, OwnConferenceCreatedPushUp.CreateBuilder()
                .SetConferenceId(Bytes(conf.Id)).SetSecurityToken(conf.Token).SetConferenceManagerHost(Host).SetConferenceManagerPort(Port)
                .SetConferenceInfo(InfoOf(conf)).Build());
            return conf;
        }

        /// <summary>The server's leg: a media stand-in of its own per conference, its offer made once.</summary>
        private void StartMedia(Conf conf)
        {
            conf.Media = new MediaAPI("server", new AudioSettings());
        }

        private ConferenceCreatedResponse Created(Conf conf, Account user)
        {
            return ConferenceCreatedResponse.CreateBuilder().SetConferenceId(Bytes(conf.Id)).SetSecurityToken(conf.Token)
                .SetConferenceManagerHost(Host).SetConferenceManagerPort(Port).AddRangeInvitations(InvitationsOf(conf, user.Id))
                .SetConferenceInfo(InfoOf(conf)).Build();
        }

        /// <summary>Rings the guests (again, for those who left, declined or put it off); returns their invitations.</summary>
        private List<Invitation> Invite(Conf conf, Account inviter, IEnumerable<Account> guests, Connection from)
        {
            List<Member> rung = new List<Member>();
            foreach (Account guest in guests.Distinct())
            {
                Member member = conf.Members.FirstOrDefault(m => m.Id == guest.Id);
                if (member == null)
                {
                    member = new Member { Id = guest.Id, User = guest };
                    conf.Members.Add(member);
                }
                else if (member.Status == ParticipantStatus.ON_AIR)
                {
                    continue;
                }
                member.Status = null;
                member.InvitedAt = Now();
                rung.Add(member);
            }
            List<Invitation> invitations = rung.Select(InvitationOf).ToList();
            if (invitations.Count == 0)
            {
                return invitations;
            }
            foreach (Member member in rung)
            {
                Push(member.User.Sessions, DalsavikPushUp.InvitationReceivedPushUp, InvitationReceivedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetSecurityToken(conf.Token).SetConferenceManagerHost(Host).SetConferenceManagerPort(Port)
                    .SetInviterId(Bytes(inviter.Id)).AddRangeInvitations(InvitationsOf(conf, member.Id)).SetConferenceInfo(InfoOf(conf)).Build());
                AddEvent(member.User, EventType.LIVE_CONFERENCE, inviter);
            }
            UserInvitedPushUp invited = UserInvitedPushUp.CreateBuilder().SetConferenceId(Bytes(conf.Id)).SetInviterId(Bytes(inviter.Id))
                .AddRangeInvitations(invitations).Build();
            Push(conf.Members.Where(m => m.User != null && m.User != inviter && !rung.Contains(m)).SelectMany(m => m.User.Sessions),
                DalsavikPushUp.UserInvitedPushUp, invited);
            Push(SessionsOf(inviter, from), DalsavikPushUp.OwnUserInvitedPushUp, OwnUserInvitedPushUp.CreateBuilder()
                .SetConferenceId(Bytes(conf.Id)).AddRangeInvitations(invitations).Build());
            return invitations;
        }

        /// <summary>
        /// Puts a participant on air over the media connection given. Once the reply is out, the server
        /// sends its offer, and each participant already on air is asked for an offer to the newcomer.
        /// Joining from another device takes the participant off the first one.
        /// </summary>
        private void OnAir(Conf conf, Member member, Connection media)
        {
            Connection previous = member.Status == ParticipantStatus.ON_AIR ? member.Media : null;
            member.Media = media;
            member.Attended = true;
            if (previous != null && previous != media)
            {
                PushTo(previous, DalsavikPushUp.OwnUserSwitchedPushUp, OwnUserSwitchedPushUp.CreateBuilder().SetConferenceId(Bytes(conf.Id)).Build());
                PushToMembers(conf, member, DalsavikPushUp.UserSwitchedPushUp, UserSwitchedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(member.Id)).Build());
            }
            else
            {
                SetStatus(conf, member, ParticipantStatus.ON_AIR);
            }
            if (previous != null)
            {
                conf.Media.RemovePeer(member.Id.ToString());
            }
            SdpMessage offer = conf.Media.CreateOfferForPeer(member.Id.ToString(), true);
            conf.Ssrc = offer.Description.Ssrc;
            AfterReply(() =>
            {
                if (member.Media != media || !m_conferences.ContainsKey(conf.Id))
                {
                    return;
                }
                PushTo(media, DalsavikPushUp.ConferenceOfferCreatedPushUp, ConferenceOfferCreatedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(member.Id)).SetOffer(DescriptionOf(offer.Description))
                    .AddRangeCandidates(offer.Candidates.Select(CandidateOf)).SetDeviceType(DeviceType.WINDOWS).SetQualityIndicator(member.Quality).Build());
                foreach (Member other in OnAirOf(conf).Where(m => m != member))
                {
                    PushTo(other.Media, DalsavikPushUp.ConferenceOfferRequestedPushUp, ConferenceOfferRequestedPushUp.CreateBuilder()
                        .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(member.Id)).Build());
                }
            });
        }

        private void Leave(Conf conf, Member member)
        {
            EndWhisper(conf, member);
            conf.Media.RemovePeer(member.Id.ToString());
            member.Media = null;
            SetStatus(conf, member, ParticipantStatus.LEFT);
            if (!OnAirOf(conf).Any())
            {
                Destroy(conf);
            }
        }

        /// <summary>
        /// Ends the conference: each participant gets it among its ended activities (attended, or missed by
        /// those who never came on air) and is told it's gone.
        /// </summary>
        private void Destroy(Conf conf)
        {
            m_conferences.Remove(conf.Id);
            conf.Media.Dispose();
            long now = Now();
            ConferenceInfo info = InfoOf(conf);
            List<ShortProfile> attendees = conf.Members.Where(m => m.Attended && m.User != null).Select(m => ShortProfileOf(m.User)).ToList();
            foreach (Member member in conf.Members.Where(m => m.User != null))
            {
                EndedConferenceActivityStatus status = member.Attended ? EndedConferenceActivityStatus.ATTENDED : EndedConferenceActivityStatus.MISSED;
                EndedOf(member.User).Add(EndedConferenceActivity.CreateBuilder().SetTimestamp(conf.Started).AddRangeParticipants(attendees)
                    .SetStatus(status).SetDuration(now - conf.Started).SetConferenceInfo(info).Build());
                Push(member.User.Sessions, DalsavikPushUp.ConferenceDestroyedPushUp, ConferenceDestroyedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetStatus(status).Build());
                if (!member.Attended)
                {
                    AddEvent(member.User, EventType.MISSED_CONFERENCE, conf.Owner);
                    Bump(member.User, BadgeCounterType.MISSED_CONF, 1);
                }
            }
            MeetingState meeting;
            if (m_meetings.TryGetValue(conf.MeetingId, out meeting) && meeting.Conference != null && ToGuid(meeting.Conference.ConferenceId) == conf.Id)
            {
                meeting.Conference = null;
                meeting.Events.Add(MeetingEventOf(meeting, conf.Owner, MeetingEventType.CONFERENCE_ATTENDED));
                PushMeeting(meeting, null);
            }
            Ended(conf);
        }

        /// <summary>A participant's new status, told to the others.</summary>
        private void SetStatus(Conf conf, Member member, ParticipantStatus status)
        {
            member.Status = status;
            PushToMembers(conf, member, DalsavikPushUp.UserStatusUpdatedPushUp, UserStatusUpdatedPushUp.CreateBuilder()
                .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(member.Id)).SetUserStatus(status).Build());
        }

        private void SetQuality(Conf conf, Member member, ConferenceQualityIndicator quality)
        {
            member.Quality = quality;
            PushToMembers(conf, member, DalsavikPushUp.ConferenceUserQualityChangedPushUp, ConferenceUserQualityChangedPushUp.CreateBuilder()
                .SetConferenceId(Bytes(conf.Id)).AddQualityIndicators(ConferenceUserQualityChangedPushUp.Types.QualityIndicator.CreateBuilder()
                    .SetUserId(Bytes(member.Id)).SetQualityIndicator_(quality).Build()).Build());
        }

        /// <summary>An offer from one participant to another, both on air; false when one isn't (any more).</summary>
        private bool Offer(Conf conf, ByteString from, ByteString to, ConferenceSessionDescription offer, IEnumerable<ConferenceSessionCandidate> candidates)
        {
            Member sender = MemberOf(conf, from);
            Member peer = conf.Members.FirstOrDefault(m => m.Id == ToGuid(to) && m.Status == ParticipantStatus.ON_AIR);
            if (peer == null || sender.Status != ParticipantStatus.ON_AIR)
            {
                return false;
            }
            PushTo(peer.Media, DalsavikPushUp.ConferenceOfferCreatedPushUp, ConferenceOfferCreatedPushUp.CreateBuilder()
                .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(sender.Id)).SetOffer(offer).AddRangeCandidates(candidates)
                .SetDeviceType(sender.Device).SetQualityIndicator(sender.Quality).Build());
            return true;
        }

        /// <summary>
        /// An answer: to the server's offer when it's addressed to the sender itself (the media stand-in
        /// takes it), else passed on to the participant who offered; false when either isn't on air (any more).
        /// </summary>
        private bool Answer(Conf conf, ByteString from, ByteString to, ConferenceSessionDescription answer, IEnumerable<ConferenceSessionCandidate> candidates)
        {
            Member sender = MemberOf(conf, from);
            if (sender.Status != ParticipantStatus.ON_AIR)
            {
                return false;
            }
            if (ToGuid(to) == sender.Id)
            {
                SdpDescription description = new SdpDescription(answer.Type, answer.Sdp);
                conf.Media.AddPeerFromAnswer(sender.Id.ToString(), description.Ssrc, description,
                    candidates.Select(x => new SdpCandidate(x.SdpMid, x.SdpMlineIndex, x.Sdp)).ToList());
                return true;
            }
            Member peer = conf.Members.FirstOrDefault(m => m.Id == ToGuid(to) && m.Status == ParticipantStatus.ON_AIR);
            if (peer == null)
            {
                return false;
            }
            PushTo(peer.Media, DalsavikPushUp.ConferenceAnswerCreatedPushUp, ConferenceAnswerCreatedPushUp.CreateBuilder()
                .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(sender.Id)).SetAnswer(answer).AddRangeCandidates(candidates)
                .SetQualityIndicator(sender.Quality).Build());
            return true;
        }

        private Conf ConferenceOf(ByteString id, string token)
        {
            Conf conf;
            if (!m_conferences.TryGetValue(ToGuid(id), out conf))
            {
                throw Refuse(DalsavikResponse.ConferenceNotFoundErrorResponse, ConferenceNotFoundError.CreateBuilder()
                    .SetMessage("no conference " + ToGuid(id)).Build());
            }
            if (token != null && token != conf.Token)
            {
                throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("wrong conference token").Build());
            }
            return conf;
        }

        private static Member MemberOf(Conf conf, ByteString userId)
        {
            Member member = conf.Members.FirstOrDefault(m => m.Id == ToGuid(userId));
            if (member == null)
            {
                throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("not invited").Build());
            }
            return member;
        }

        private static IEnumerable<Member> OnAirOf(Conf conf)
        {
            return conf.Members.Where(m => m.Status == ParticipantStatus.ON_AIR);
        }

        /// <summary>Everyone who has answered the invitation one way or another.</summary>
        private static IEnumerable<ConferenceParticipant> ParticipantsOf(Conf conf)
        {
            return conf.Members.Where(m => m.Status.HasValue).Select(m => ConferenceParticipant.CreateBuilder()
                .SetUserId(Bytes(m.Id)).SetStatus(m.Status.Value).SetDeviceType(m.Device).Build()).ToList();
        }

        /// <summary>The others in the conference, as invitations; those still ringing with the time it began.</summary>
        private static IEnumerable<Invitation> InvitationsOf(Conf conf, Guid except)
        {
            return conf.Members.Where(m => m.Id != except && m.User != null).Select(InvitationOf).ToList();
        }

        private static Invitation InvitationOf(Member member)
        {
            Invitation.Builder invitation = Invitation.CreateBuilder().SetUser(ShortProfileOf(member.User));
            return (member.Status == null && Now() - member.InvitedAt < Ringing ? invitation.SetCountdownTimestamp(member.InvitedAt) : invitation).Build();
        }

        private ConferenceInfo InfoOf(Conf conf)
        {
            ConferenceInfo.Builder info = ConferenceInfo.CreateBuilder().SetConferenceType(conf.Type).SetConferenceTitle(conf.Title)
                .SetConferenceDescription(conf.Description).SetPstnPinCode(conf.Pin ?? "").SetConferenceId(Bytes(conf.Id))
                .SetMeetingId(Bytes(conf.MeetingId));
            if (conf.Owner != null)
            {
                info.SetOwner(ShortProfileOf(conf.Owner));
                Node dialIn = DialInOf(conf.Owner);
                if (dialIn != null)
                {
                    info.SetFallbackE164PhoneNumber(dialIn.E164PhoneNumber).SetFallbackFormattedPhoneNumber(dialIn.FormattedPhoneNumber).AddSelectedNodes(dialIn);
                }
            }
            return info.Build();
        }

        private static ConferenceSessionDescription DescriptionOf(SdpDescription description)
        {
            return ConferenceSessionDescription.CreateBuilder().SetType(description.Type).SetSdp(description.Sdp).Build();
        }

        private static ConferenceSessionCandidate CandidateOf(SdpCandidate candidate)
        {
            return ConferenceSessionCandidate.CreateBuilder().SetSdpMid(candidate.SdpMid).SetSdpMlineIndex(candidate.SdpMLineIndex).SetSdp(candidate.Sdp).Build();
        }

        /// <summary>Tells the other participants (each of their sessions) of a change.</summary>
        private static void PushToMembers<TPush>(Conf conf, Member except, GeneratedExtensionBase<TPush> kind, TPush push)
        {
            Push(conf.Members.Where(m => m != except && m.User != null).SelectMany(m => m.User.Sessions), kind, push);
        }

        /// <summary>The user's other sessions (none for a connection nobody is logged in on).</summary>
        private static IEnumerable<Connection> OthersOf(Connection connection)
        {
            return connection.User == null ? Enumerable.Empty<Connection>() : SessionsOf(connection.User, connection);
        }

        private static void PushTo<TPush>(Connection connection, GeneratedExtensionBase<TPush> kind, TPush push)
        {
            if (connection != null)
            {
                Push(new[] { connection }, kind, push);
            }
        }

        /// <summary>
        /// Runs once the reply under way has gone out (it goes out before the lock is let go); on a thread of
        /// its own, as a client in the same process may keep the pool's threads waiting.
        /// </summary>
        private void AfterReply(Action action)
        {
            new Thread(() =>
            {
                lock (m_sync)
                {
                    try
                    {
                        action();
                    }
                    catch (System.Exception e)
                    {
                        Console.Error.WriteLine(e);
                    }
                }
            }) { IsBackground = true, Name = "after reply" }.Start();
        }

        /// <summary>This server is the conference manager too.</summary>
        private string Host
        {
            get { return "127.0.0.1"; }
        }

        private sealed class Conf
        {
            public readonly Guid Id = Guid.NewGuid();
            public readonly string Token = Guid.NewGuid().ToString("N");
            public ConferenceType Type;
            public Account Owner;
            public Guid MeetingId;
            public string Title, Description, Pin;
            /// <summary>The scheduled conference it was started from, or null.</summary>
            public string MeetId;
            public long Started;
            public long Ssrc;
            public MediaAPI Media;
            public readonly List<Member> Members = new List<Member>();
        }

        private sealed class Member
        {
            public Guid Id;
            /// <summary>Null for a demo's participant not logged in.</summary>
            public Account User;
            /// <summary>Null while the invitation rings.</summary>
            public ParticipantStatus? Status;
            /// <summary>When it was last rung.</summary>
            public long InvitedAt;
            public bool Attended;
            /// <summary>The media connection it's on air over.</summary>
            public Connection Media;
            public DeviceType Device;
            public ConferenceQualityIndicator Quality = ConferenceQualityIndicator.MEDIUM;
            /// <summary>Whom it whispers with, or has asked to.</summary>
            public Member Whisper;
        }
    }
}
