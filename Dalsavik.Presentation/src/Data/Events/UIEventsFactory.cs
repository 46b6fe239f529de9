/*
 * Maps an event's EVENT_TYPE to the matching item class, one case per type. evt must be non-null,
 * since its Type is read first.
 */
using System;
using Dalsavik.IM.Model.Domain.Events;

namespace Dalsavik.Presentation.Data.Events
{
  internal class UIEventsFactory
  {
    public static UIEvent Create(IEvent evt)
    {
      switch (evt.Type)
      {
        case EVENT_TYPE.ACCEPTED_CONTACT_INVITATION:
          return new UIAcceptedContactInvitationEvent(evt);

        case EVENT_TYPE.INCOMING_CONTACT_INVITATION:
          return new UIIncomingContactInvitationEvent(evt);

        case EVENT_TYPE.OUTGOING_CONTACT_INVITATION:
          return new UIOutgoingContactInvitationEvent(evt);

        case EVENT_TYPE.OUTGOING_EXTERNAL_CONTACT_INVITATION:
          // UIOutgoingExternalContactInvitationEvent derives from
          // UIOutgoingContactInvitationEvent, so code testing for the outgoing type also accepts
          // this one.
          return new UIOutgoingExternalContactInvitationEvent(evt);

        case EVENT_TYPE.LIVE_CONFERENCE:
          return new UILiveConferenceEvent(evt);

        case EVENT_TYPE.MISSED_CONFERENCE:
          return new UIMissedConferenceEvent(evt);

        case EVENT_TYPE.MISSED_CONFERENCE_BUNDLE:
          return new UIMissedBundeledConferenceEvent(evt);

        case EVENT_TYPE.SCHEDULED_CONFERENCE:
          return new UIScheduledConferenceEvent(evt);

        case EVENT_TYPE.SCHEDULED_CONFERENCE_BUNDLE:
          return new UIScheduledBundeledConferenceEvent(evt);

        case EVENT_TYPE.SUGGESTED_CONTACT:
          return new UISuggestedContactEvent(evt);

        case EVENT_TYPE.SUGGESTED_CONTACT_BUNDLE:
          return new UISuggestedBundeledContactEvent(evt);
        default:
          // Any type without a case, including values added to EVENT_TYPE later, throws a plain
          // Exception instead of returning null.
          throw new Exception("Missing event type");
      }
    }
  }
}
