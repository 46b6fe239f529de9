/*
 * Extension methods convert enum values in both directions between the engine's model and the
 * presentation layer. Most conversions use a switch that matches values by name and sends every
 * value without a case to a fixed fallback. The network and user-status conversions instead cast
 * the underlying number. ToDefaultApi and ToAway build on the presence mapping to choose a
 * presence for signing in and for idle time.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Tools
{
    /// <summary>
    /// Conversions between the engine's enums (ToInternal) and the presentation's (ToApi).
    /// </summary>
    public static class DalsavikApiExtensions
    {
        /// <summary>
        /// PresenceType values with no case, OFFLINE among them, fall back to OffLine.
        /// </summary>
        public static PresenceState ToInternal(this PresenceType presence)
        {
            switch (presence)
            {
                case PresenceType.AVAILABLE:
                    return PresenceState.OnLine;
                case PresenceType.BUSY:
                    return PresenceState.DnD;
                case PresenceType.AWAY:
                    return PresenceState.Away;
                case PresenceType.HIDDEN:
                    return PresenceState.Hidden;
                default:
                    return PresenceState.OffLine;
            }
        }

        /// <summary>
        /// This mirrors the mapping above, so OnLine, DnD, Away, Hidden and OffLine each survive a
        /// round trip through ToApi and back through ToInternal unchanged.
        /// </summary>
        public static PresenceType ToApi(this PresenceState presence)
        {
            switch (presence)
            {
                case PresenceState.OnLine:
                    return PresenceType.AVAILABLE;
                case PresenceState.DnD:
                    return PresenceType.BUSY;
                case PresenceState.Away:
                    return PresenceType.AWAY;
                case PresenceState.Hidden:
                    return PresenceType.HIDDEN;
                default:
                    return PresenceType.OFFLINE;
            }
        }

        /// <summary>
        /// The presence to sign in with: the saved one, but available when it was offline.
        /// </summary>
        public static PresenceType ToDefaultApi(this PresenceState presence)
        {
            // For example, OffLine gives AVAILABLE rather than OFFLINE, while DnD goes through
            // ToApi and gives BUSY.
            return presence == PresenceState.OffLine ? PresenceType.AVAILABLE : presence.ToApi();
        }

        /// <summary>
        /// The presence shown while the user is away from the computer: online becomes away, the
        /// others stay.
        /// </summary>
        public static PresenceState ToAway(this PresenceState presence)
        {
            // Away, DnD, Hidden and OffLine pass through as they are, so applying ToAway twice
            // gives the same result as applying it once.
            return presence == PresenceState.OnLine ? PresenceState.Away : presence;
        }

        /// <summary>
        /// Both enums list the networks in the same order.
        /// </summary>
        public static ExternalNetwork ToInternal(this ExternalNetworkType network)
        {
            // The cast keeps the number, not the name, so a value with no counterpart in
            // ExternalNetwork still converts without error and yields an unnamed enum value.
            return (ExternalNetwork)network;
        }

        public static ExternalNetworkType ToApi(this ExternalNetwork network)
        {
            // This is the same numeric cast in reverse, with the same behaviour for values that
            // have no counterpart.
            return (ExternalNetworkType)network;
        }

        /// <summary>
        /// Both enums carry the same values.
        /// </summary>
        public static UserStatus ToInternal(this ConferenceUserStatus status)
        {
            // The cast is by number here as well, and nothing checks that the result names a
            // UserStatus.
            return (UserStatus)status;
        }

        /// <summary>
        /// An unknown device shows as Windows, the first kind.
        /// </summary>
        public static DeviceType ToInternal(this UserDeviceType device)
        {
            // Cases are matched by name, so this conversion does not depend on the two enums
            // numbering their devices alike, unlike the casts above.
            switch (device)
            {
                case UserDeviceType.Iphone:
                    return DeviceType.Iphone;
                case UserDeviceType.Android:
                    return DeviceType.Android;
                case UserDeviceType.Pstn:
                    return DeviceType.Pstn;
                case UserDeviceType.Mac:
                    return DeviceType.Mac;
                default:
                    return DeviceType.Windows;
            }
        }

        /// <summary>
        /// A call started from a chat shows as a standard conference.
        /// </summary>
        public static UIConferenceType ToInternal(this ConferenceType type)
        {
            // Scheduled, Demo and MeetNow keep their own kind, and every other ConferenceType maps
            // to Standard.
            switch (type)
            {
                case ConferenceType.Scheduled:
                    return UIConferenceType.Scheduled;
                case ConferenceType.Demo:
                    return UIConferenceType.Demo;
                case ConferenceType.MeetNow:
                    return UIConferenceType.MeetNow;
                default:
                    return UIConferenceType.Standard;
            }
        }

        /// <summary>
        /// Only JOINED, ONAIR and DEAD are named. Any other status counts as Reachable, so the
        /// fallback is a live state rather than Dead.
        /// </summary>
        public static ActiveConferenceStatus ToInternal(this ActiveConferenceActivityStatus status)
        {
            switch (status)
            {
                case ActiveConferenceActivityStatus.JOINED:
                    return ActiveConferenceStatus.Joined;
                case ActiveConferenceActivityStatus.ONAIR:
                    return ActiveConferenceStatus.OnAir;
                case ActiveConferenceActivityStatus.DEAD:
                    return ActiveConferenceStatus.Dead;
                default:
                    return ActiveConferenceStatus.Reachable;
            }
        }

        /// <summary>
        /// Only MISSED and CANCELLED are named, so any other history status is shown as a
        /// conference the user attended.
        /// </summary>
        public static EndedConferenceStatus ToInternal(this EndedConferenceHistoryStatus status)
        {
            switch (status)
            {
                case EndedConferenceHistoryStatus.MISSED:
                    return EndedConferenceStatus.Missed;
                case EndedConferenceHistoryStatus.CANCELLED:
                    return EndedConferenceStatus.Cancelled;
                default:
                    return EndedConferenceStatus.Attended;
            }
        }

        /// <summary>
        /// Any status other than Accepted or Declined is treated as Pending.
        /// </summary>
        public static ParticipantStatus ToInternal(this ScheduledParticipantStatus status)
        {
            switch (status)
            {
                case ScheduledParticipantStatus.Accepted:
                    return ParticipantStatus.Accepted;
                case ScheduledParticipantStatus.Declined:
                    return ParticipantStatus.Declined;
                default:
                    return ParticipantStatus.Pending;
            }
        }

        /// <summary>
        /// Only users on air are on the stage; the others wait in the room.
        /// </summary>
        public static bool IsInWaitingRoom(this UserStatus status)
        {
            // Any status other than OnAir returns true.
            return status != UserStatus.OnAir;
        }
    }
}
