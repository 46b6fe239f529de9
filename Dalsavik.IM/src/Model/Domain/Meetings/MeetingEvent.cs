/*
 * Holds one meeting timeline entry and converts its type between the protocol enum and the API
 * enum of the same name. Each mapping pairs the fourteen listed types by name, so the protocol
 * CONFERENCE_MISSED becomes the API CONFERENCE_MISSED and ToProtocol turns it back. Both
 * directions throw on any value they do not list instead of picking a default. The Exception alias
 * makes those throws raise System.Exception even though the protocol namespace is imported.
 * Meeting keeps the entry with the latest TimeStamp as its LastEvent and passes every entry it
 * receives on to its listeners.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Protobuf.Protocol;
using Exception = System.Exception;

namespace Dalsavik.IM.Model.Domain.Meetings
{
	/// <summary>
	/// One entry in a meeting's timeline, with free-form string attributes.
	/// </summary>
	internal class MeetingEvent : IMeetingEvent
	{
		/// <summary>
		/// Identifies this entry, and MeetingID names its meeting; Meeting.update takes an event
		/// without comparing MeetingID to its own Id.
		/// </summary>
		public Guid ID { get; set; }
		public Guid MeetingID { get; set; }
		/// <summary>
		/// Meeting.update replaces its LastEvent only when this value is strictly later, so an
		/// event with an equal TimeStamp leaves the current one in place.
		/// </summary>
		public DateTime TimeStamp { get; set; }
		public MeetingEventType Type { get; set; }
		public Guid ContactId { get; set; }
		/// <summary>
		/// Nothing here creates the dictionary, so it is null until a caller assigns one.
		/// </summary>
		public Dictionary<string, string> Attributes { get; set; }
	}

    /// <summary>
    /// One-to-one mapping between the protocol's meeting event types and the API's, in both
    /// directions.
    /// </summary>
    internal static class MeetingEventTypeExtensions
    {
        /// <summary>
        /// Throws on any protocol value not listed, so a type added to the protocol must also be
        /// added here.
        /// </summary>
        public static MeetingEventType ToApi(this Protobuf.Protocol.MeetingEventType type)
        {
            // Cases are matched by member name, not by numeric value, so the two enums may number
            // their members differently without breaking the mapping.
            switch (type)
            {
                case Protobuf.Protocol.MeetingEventType.CONFERENCE_STARTED:
                    return MeetingEventType.CONFERENCE_STARTED;
                case Protobuf.Protocol.MeetingEventType.USER_CONFERENCE_JOIN:
                    return MeetingEventType.USER_CONFERENCE_JOIN;
                case Protobuf.Protocol.MeetingEventType.USER_CONFERENCE_LEFT:
                    return MeetingEventType.USER_CONFERENCE_LEFT;
                case Protobuf.Protocol.MeetingEventType.CONFERENCE_ATTENDED:
                    return MeetingEventType.CONFERENCE_ATTENDED;
                case Protobuf.Protocol.MeetingEventType.CONFERENCE_MISSED:
                    return MeetingEventType.CONFERENCE_MISSED;
                case Protobuf.Protocol.MeetingEventType.CONFERENCE_CANCELED:
                    return MeetingEventType.CONFERENCE_CANCELED;
                case Protobuf.Protocol.MeetingEventType.MESSAGE_SENT:
                    return MeetingEventType.MESSAGE_SENT;
                case Protobuf.Protocol.MeetingEventType.MESSAGE_RECEIVED:
                    return MeetingEventType.MESSAGE_RECEIVED;
                case Protobuf.Protocol.MeetingEventType.MEETING_CREATED:
                    return MeetingEventType.MEETING_CREATED;
                case Protobuf.Protocol.MeetingEventType.USER_MEETING_JOIN:
                    return MeetingEventType.USER_MEETING_JOIN;
                case Protobuf.Protocol.MeetingEventType.SCHEDULED_MEET_CREATED:
                    return MeetingEventType.SCHEDULED_MEET_CREATED;
                case Protobuf.Protocol.MeetingEventType.SCHEDULED_MEET_UPDATED:
                    return MeetingEventType.SCHEDULED_MEET_UPDATED;
                case Protobuf.Protocol.MeetingEventType.SCHEDULED_MEET_CANCELLED:
                    return MeetingEventType.SCHEDULED_MEET_CANCELLED;
                case Protobuf.Protocol.MeetingEventType.NEW_CONTACT:
                    return MeetingEventType.NEW_CONTACT;

                // Unlike the presence and device mappings, unknown values fail instead of falling
                // back to a default.
                default:
                    // The message does not name the failing value, so a caller sees only a plain
                    // System.Exception with this text.
                    throw new Exception("Missing MeetingEventType type");
            }
        }

        /// <summary>
        /// Must list the same values as ToApi so a type survives a round trip.
        /// </summary>
        public static Protobuf.Protocol.MeetingEventType ToProtocol(this MeetingEventType type)
        {
            // Each case here mirrors one in ToApi; a member added to only one of the two switches
            // converts one way and throws the other.
            switch (type)
            {
                case MeetingEventType.CONFERENCE_STARTED:
                    return Protobuf.Protocol.MeetingEventType.CONFERENCE_STARTED;
                case MeetingEventType.USER_CONFERENCE_JOIN:
                    return Protobuf.Protocol.MeetingEventType.USER_CONFERENCE_JOIN;
                case MeetingEventType.USER_CONFERENCE_LEFT:
                    return Protobuf.Protocol.MeetingEventType.USER_CONFERENCE_LEFT;
                case MeetingEventType.CONFERENCE_ATTENDED:
                    return Protobuf.Protocol.MeetingEventType.CONFERENCE_ATTENDED;
                case MeetingEventType.CONFERENCE_MISSED:
                    return Protobuf.Protocol.MeetingEventType.CONFERENCE_MISSED;
                case MeetingEventType.CONFERENCE_CANCELED:
                    return Protobuf.Protocol.MeetingEventType.CONFERENCE_CANCELED;
                case MeetingEventType.MESSAGE_SENT:
                    return Protobuf.Protocol.MeetingEventType.MESSAGE_SENT;
                case MeetingEventType.MESSAGE_RECEIVED:
                    return Protobuf.Protocol.MeetingEventType.MESSAGE_RECEIVED;
                case MeetingEventType.MEETING_CREATED:
                    return Protobuf.Protocol.MeetingEventType.MEETING_CREATED;
                case MeetingEventType.USER_MEETING_JOIN:
                    return Protobuf.Protocol.MeetingEventType.USER_MEETING_JOIN;
                case MeetingEventType.SCHEDULED_MEET_CREATED:
                    return Protobuf.Protocol.MeetingEventType.SCHEDULED_MEET_CREATED;
                case MeetingEventType.SCHEDULED_MEET_UPDATED:
                    return Protobuf.Protocol.MeetingEventType.SCHEDULED_MEET_UPDATED;
                case MeetingEventType.SCHEDULED_MEET_CANCELLED:
                    return Protobuf.Protocol.MeetingEventType.SCHEDULED_MEET_CANCELLED;
                case MeetingEventType.NEW_CONTACT:
                    return Protobuf.Protocol.MeetingEventType.NEW_CONTACT;

                // Also reached by any integer cast to MeetingEventType that matches no named
                // member, for example (MeetingEventType)999.
                default:
                    throw new Exception("Missing MeetingEventType type");
            }
        }
    }
}
