/*
 * Converts badge kinds between the protocol's BadgeCounterType and the API's BadgeType with two
 * switch statements that mirror each other. As a result, ToApi(x.ToProtocol()) returns x for each
 * of the five API values.
 */
using System;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Maps badge kinds one to one between the protocol and the API. The protocol's ALL counter
    /// has no API badge, so it and any unlisted value throw.
    /// </summary>
    internal static class BadgeTypeExtensions
    {
        /// <summary>
        /// Example: MISSED_CONF gives MissedConferences; ALL falls to the default branch and throws
        /// ArgumentOutOfRangeException carrying the value.
        /// </summary>
        public static BadgeType ToApi(this BadgeCounterType type)
        {
            switch (type)
            {
                case BadgeCounterType.LIVE_CONF:
                    return BadgeType.LiveConferences;
                case BadgeCounterType.MISSED_CONF:
                    return BadgeType.MissedConferences;
                case BadgeCounterType.INVITATION:
                    return BadgeType.InvitationsRecived;
                case BadgeCounterType.MEETING:
                    return BadgeType.NewMeetings;
                case BadgeCounterType.SCHEDULE:
                    return BadgeType.ScheduledConferences;
                default:
                    throw new ArgumentOutOfRangeException("type", type, "No badge for this counter type");
            }
        }

        /// <summary>
        /// The default branch is reached only by an integer cast to BadgeType outside the five
        /// declared members.
        /// </summary>
        public static BadgeCounterType ToProtocol(this BadgeType type)
        {
            switch (type)
            {
                case BadgeType.LiveConferences:
                    return BadgeCounterType.LIVE_CONF;
                case BadgeType.MissedConferences:
                    return BadgeCounterType.MISSED_CONF;
                case BadgeType.InvitationsRecived:
                    return BadgeCounterType.INVITATION;
                case BadgeType.NewMeetings:
                    return BadgeCounterType.MEETING;
                case BadgeType.ScheduledConferences:
                    return BadgeCounterType.SCHEDULE;
                // Example: (BadgeType)7 throws here rather than yielding an undefined counter.
                default:
                    throw new ArgumentOutOfRangeException("type", type, "No counter type for this badge");
            }
        }
    }
}
