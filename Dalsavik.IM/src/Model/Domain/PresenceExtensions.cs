/*
 * Converts presence values between the protocol's PresenceStatus and the domain's PresenceType, in
 * both directions.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Domain
{
    internal static class PresenceExtensions
    {
        /// <summary>
        /// Four named states map by name. Any other value, including OFFLINE itself, falls to
        /// OFFLINE, so unrecognised protocol values show as offline.
        /// </summary>
        public static PresenceType ToPresenceType(this PresenceStatus status)
        {
            switch (status)
            {
                case (PresenceStatus.AVAILABLE):
                    return PresenceType.AVAILABLE;
                case(PresenceStatus.AWAY):
                    return PresenceType.AWAY;
                case(PresenceStatus.BUSY):
                    return PresenceType.BUSY;
                case (PresenceStatus.HIDDEN):
                    return PresenceType.HIDDEN;
                default:
                    return PresenceType.OFFLINE;
            }
        }

        /// <summary>
        /// The reverse mapping uses the same four states. Every other type becomes OFFLINE, so
        /// AVAILABLE, AWAY, BUSY and HIDDEN round-trip unchanged.
        /// </summary>
        public static PresenceStatus ToPresenceStatus(this PresenceType type)
        {
            switch (type)
            {
                case PresenceType.AVAILABLE:
                    return PresenceStatus.AVAILABLE;
                case PresenceType.AWAY:
                    return PresenceStatus.AWAY;
                case PresenceType.BUSY:
                    return PresenceStatus.BUSY;
                case PresenceType.HIDDEN:
                    return PresenceStatus.HIDDEN;
                default:
                    return PresenceStatus.OFFLINE;
            }
        }
    }
}
