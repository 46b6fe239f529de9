// Stand-in for the Dalsavik server: the demo conference, where a new user (logged in or not) tries a
// conference with a demo host. The host's voice comes over the server's leg, whose offer the media
// stand-in makes as for any conference; offers to the host are answered by the media stand-in too.
using System;
using System.Linq;
using Dalsavik.Media.Peer;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private static readonly ShortProfile DemoHost = ShortProfile.CreateBuilder().SetUserId(Bytes(new Guid("00000000-0000-0000-0000-0000000000de")))
            .SetNickname("Demo").SetFirstname("Dalsavik").SetLastname("Demo").SetShortProfileType(ShortProfileType.DEMO_SHORT_PROFILE).Build();

        private void RegisterDemo()
        {
            On(DalsavikRequest.CreateDemoConferenceRequest, DalsavikResponse.DemoConferenceCreatedResponse, (c, r) =>
            {
                Conf conf = new Conf { Type = ConferenceType.DEMO, Title = "Demo", Description = "", Started = Now() };
                StartMedia(conf);
                m_conferences.Add(conf.Id, conf);
                return DemoConferenceCreatedResponse.CreateBuilder().SetConferenceManagerHost(Host).SetConferenceManagerPort(Port)
                    .SetConferenceId(Bytes(conf.Id)).Build();
            }, true);

            On(DalsavikRequest.JoinDemoConferenceRequest, DalsavikResponse.DemoConferenceJoinedResponse, (c, r) =>
            {
                Conf conf = DemoOf(r.ConferenceId);
                Member member = conf.Members.FirstOrDefault(m => m.Id == ToGuid(r.UserId));
                if (member == null)
                {
                    Account user;
                    m_accounts.TryGetValue(ToGuid(r.UserId), out user);
                    member = new Member { Id = ToGuid(r.UserId), User = user, InvitedAt = Now() };
                    conf.Members.Add(member);
                }
                member.Device = r.DeviceType;
                OnAir(conf, member, c);
                AfterReply(() => PushTo(c, DalsavikPushUp.DemoUserStatusUpdatedPushUp, DemoUserStatusUpdatedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetUserId(DemoHost.UserId).SetUserStatus(ParticipantStatus.ON_AIR).Build()));
                return DemoConferenceJoinedResponse.CreateBuilder().SetSsrc(conf.Ssrc).SetQualityIndicator(member.Quality)
                    .AddParticipants(DemoConferenceParticipant.CreateBuilder().SetUser(DemoHost).Build()).Build();
            }, true);

            // Offers to the demo host: the media stand-in answers in its name.
            On(DalsavikRequest.CreateDemoConferenceOffersRequest, (c, r) =>
            {
                Conf conf = DemoOf(r.ConferenceId);
                Member member = MemberOf(conf, r.UserId);
                foreach (CreateDemoConferenceOffersRequest.Types.Offer offer in r.OffersList.Where(o => o.ToPeerId.Equals(DemoHost.UserId)))
                {
                    SdpDescription description = new SdpDescription(offer.SessionDescription.Type, offer.SessionDescription.Sdp);
                    SdpMessage answer = conf.Media.CreateAnswerForPeer(member.Id + "/demo", description.Ssrc, description,
                        offer.SessionCandidatesList.Select(x => new SdpCandidate(x.SdpMid, x.SdpMlineIndex, x.Sdp)).ToList(), false);
                    PushTo(c, DalsavikPushUp.DemoConferenceAnswerCreatedPushUp, DemoConferenceAnswerCreatedPushUp.CreateBuilder()
                        .SetConferenceId(Bytes(conf.Id)).SetUserId(DemoHost.UserId).SetAnswer(DescriptionOf(answer.Description))
                        .AddRangeCandidates(answer.Candidates.Select(CandidateOf)).SetQualityIndicator(member.Quality).Build());
                }
            }, true);

            On(DalsavikRequest.LeaveDemoConferenceRequest, (c, r) =>
            {
                Conf conf = DemoOf(r.ConferenceId);
                conf.Members.Remove(MemberOf(conf, r.UserId));
                m_conferences.Remove(conf.Id);
                conf.Media.Dispose();
            }, true);
        }

        private Conf DemoOf(Google.ProtocolBuffers.ByteString id)
        {
            Conf conf = ConferenceOf(id, null);
            if (conf.Type != ConferenceType.DEMO)
            {
                throw NotFound("no demo conference " + ToGuid(id));
            }
            return conf;
        }
    }
}
