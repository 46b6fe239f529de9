/*
 * Translates the protocol conference type into the API enum, one case per protocol value.
 */
using System;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Internal, so only this assembly converts protocol types this way.
    /// </summary>
    internal static class ConferenceTypeExtensions
    {
        /// <summary>
        /// Maps each protocol conference type to its API value; an unlisted value throws.
        /// </summary>
        public static ConferenceType ToApi(this Protobuf.Protocol.ConferenceType type)
        {
            // Example: MEET_NOW gives MeetNow and DEMO gives Demo; the thrown exception carries
            // the rejected value for diagnosis.
            switch (type)
            {
                case Protobuf.Protocol.ConferenceType.STANDARD:
                    return ConferenceType.Standard;
                case Protobuf.Protocol.ConferenceType.SCHEDULED:
                    return ConferenceType.Scheduled;
                case Protobuf.Protocol.ConferenceType.DEMO:
                    return ConferenceType.Demo;
                case Protobuf.Protocol.ConferenceType.MEET_NOW:
                    return ConferenceType.MeetNow;
                default:
                    throw new ArgumentOutOfRangeException("type", type, "Unknown conference type");
            }
        }
    }
}
