/*
 * Converts event kinds between the protocol enum EventType and the model enum EVENT_TYPE, matching
 * each value to the one with the same name. Both switches list the same eleven values, so
 * converting one way and back returns the input. A value outside that list throws instead of
 * falling back to a default, so a new kind must be added to both switches before it can cross in
 * either direction.
 */
using System;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model;
using Exception = System.Exception;

namespace Dalsavik.IM.Model.Domain.Events
{
  internal static class EventTypeExtensions
  {
    /// <summary>
    /// Protocol to model; for example EventType.MISSED_CONFERENCE_BUNDLE becomes
    /// EVENT_TYPE.MISSED_CONFERENCE_BUNDLE.
    /// </summary>
    public static EVENT_TYPE ToApi(this EventType type)
    {
      switch (type)
      {
        case EventType.ACCEPTED_CONTACT_INVITATION:
          return EVENT_TYPE.ACCEPTED_CONTACT_INVITATION;
        case EventType.INCOMING_CONTACT_INVITATION:
          return EVENT_TYPE.INCOMING_CONTACT_INVITATION;
        case EventType.OUTGOING_CONTACT_INVITATION:
          return EVENT_TYPE.OUTGOING_CONTACT_INVITATION;
        case EventType.OUTGOING_EXTERNAL_CONTACT_INVITATION:
          return EVENT_TYPE.OUTGOING_EXTERNAL_CONTACT_INVITATION;
        case EventType.LIVE_CONFERENCE:
          return EVENT_TYPE.LIVE_CONFERENCE;
        case EventType.MISSED_CONFERENCE:
          return EVENT_TYPE.MISSED_CONFERENCE;
        case EventType.SCHEDULED_CONFERENCE:
          return EVENT_TYPE.SCHEDULED_CONFERENCE;
        case EventType.SUGGESTED_CONTACT:
          return EVENT_TYPE.SUGGESTED_CONTACT;
        case EventType.SCHEDULED_CONFERENCE_BUNDLE:
          return EVENT_TYPE.SCHEDULED_CONFERENCE_BUNDLE;
        case EventType.SUGGESTED_CONTACT_BUNDLE:
          return EVENT_TYPE.SUGGESTED_CONTACT_BUNDLE;
        case EventType.MISSED_CONFERENCE_BUNDLE:
          return EVENT_TYPE.MISSED_CONFERENCE_BUNDLE;
        // Any unlisted value ends here, including an integer cast to the enum, and throws
        // System.Exception because of the alias at the top of the file.
        default:
          throw new Exception("Missing EventType type");
      }
    }

    /// <summary>
    /// Model to protocol, the exact inverse of ToApi.
    /// </summary>
    public static EventType ToProtocol(this EVENT_TYPE type)
    {
      switch (type)
      {
        case EVENT_TYPE.ACCEPTED_CONTACT_INVITATION:
          return EventType.ACCEPTED_CONTACT_INVITATION;
        case EVENT_TYPE.INCOMING_CONTACT_INVITATION:
          return EventType.INCOMING_CONTACT_INVITATION;
        case EVENT_TYPE.OUTGOING_CONTACT_INVITATION:
          return EventType.OUTGOING_CONTACT_INVITATION;
        case EVENT_TYPE.OUTGOING_EXTERNAL_CONTACT_INVITATION:
          return EventType.OUTGOING_EXTERNAL_CONTACT_INVITATION;
        case EVENT_TYPE.LIVE_CONFERENCE:
          return EventType.LIVE_CONFERENCE;
        case EVENT_TYPE.MISSED_CONFERENCE:
          return EventType.MISSED_CONFERENCE;
        case EVENT_TYPE.SCHEDULED_CONFERENCE:
          return EventType.SCHEDULED_CONFERENCE;
        case EVENT_TYPE.SUGGESTED_CONTACT:
          return EventType.SUGGESTED_CONTACT;
        case EVENT_TYPE.SCHEDULED_CONFERENCE_BUNDLE:
          return EventType.SCHEDULED_CONFERENCE_BUNDLE;
        case EVENT_TYPE.SUGGESTED_CONTACT_BUNDLE:
          return EventType.SUGGESTED_CONTACT_BUNDLE;
        case EVENT_TYPE.MISSED_CONFERENCE_BUNDLE:
          return EventType.MISSED_CONFERENCE_BUNDLE;
        // Fails the same way as ToApi: an unmatched model value throws rather than mapping to a
        // default.
        default:
          throw new Exception("Missing EventType type");
      }
    }
  }
}
