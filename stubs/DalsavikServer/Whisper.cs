// Stand-in for the Dalsavik server: whispers, where two participants of a conference talk aside. The
// invitation, its answer and the end of a whisper are told to the other one's sessions.
using System.Linq;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private void RegisterWhisper()
        {
            On(DalsavikRequest.InviteWhisperRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Member inviter = MemberOf(conf, r.UserId);
                Member guest = MemberOf(conf, r.GuestId);
                if (inviter.Status != ParticipantStatus.ON_AIR || guest.Status != ParticipantStatus.ON_AIR)
                {
                    throw NotFound("not on air");
                }
                EndWhisper(conf, inviter);
                inviter.Whisper = guest;
                Push(guest.User.Sessions, DalsavikPushUp.WhisperInvitationReceivedPushUp, WhisperInvitationReceivedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetInviterId(Bytes(inviter.Id)).Build());
            }, true);

            On(DalsavikRequest.AcceptWhisperRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Member guest = MemberOf(conf, r.UserId);
                Member inviter = Inviting(conf, guest, r.SenderId);
                EndWhisper(conf, guest);
                guest.Whisper = inviter;
                Push(inviter.User.Sessions, DalsavikPushUp.WhisperAcceptedPushUp, WhisperAcceptedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetGuestId(Bytes(guest.Id)).Build());
            }, true);

            On(DalsavikRequest.DeclineWhisperRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                Member guest = MemberOf(conf, r.UserId);
                Member inviter = Inviting(conf, guest, r.SenderId);
                inviter.Whisper = null;
                Push(inviter.User.Sessions, DalsavikPushUp.WhisperDeclinedPushUp, WhisperDeclinedPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetGuestId(Bytes(guest.Id)).Build());
            }, true);

            On(DalsavikRequest.LeaveWhisperRequest, (c, r) =>
            {
                Conf conf = ConferenceOf(r.ConferenceId, r.SecurityToken);
                EndWhisper(conf, MemberOf(conf, r.UserId));
            }, true);
        }

        /// <summary>The participant who asked the guest to whisper.</summary>
        private static Member Inviting(Conf conf, Member guest, Google.ProtocolBuffers.ByteString inviterId)
        {
            Member inviter = MemberOf(conf, inviterId);
            if (inviter.Whisper != guest)
            {
                throw NotFound("no whisper invitation");
            }
            return inviter;
        }

        /// <summary>
        /// Ends the whisper the participant is in, or has asked for: the other one is told (an invitation
        /// still pending is cancelled by the same push).
        /// </summary>
        private void EndWhisper(Conf conf, Member member)
        {
            Member other = member.Whisper;
            if (other == null)
            {
                return;
            }
            member.Whisper = null;
            if (other.Whisper == member)
            {
                other.Whisper = null;
            }
            if (other.User != null)
            {
                Push(other.User.Sessions, DalsavikPushUp.WhisperLeftPushUp, WhisperLeftPushUp.CreateBuilder()
                    .SetConferenceId(Bytes(conf.Id)).SetUserId(Bytes(member.Id)).Build());
            }
        }
    }
}
