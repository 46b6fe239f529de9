// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactEventsLoadedResponse : GeneratedMessage<ContactEventsLoadedResponse, ContactEventsLoadedResponse.Builder> {
    /// <summary>
    /// Five repeated fields group events by kind, one list per message type, numbered 1 to 5. None
    /// has a Has property.
    /// </summary>
    [F(1)] public IList<ContactInvitedEvent> ContactInvitationEventList => GetList<ContactInvitedEvent>(1);
    [F(2)] public IList<ContactAcceptedEvent> ContactAcceptedEventList => GetList<ContactAcceptedEvent>(2);
    /// <summary>
    /// Field 3 holds ContactRequestedEvent and field 4 holds ContactRequestedByMailEvent. The
    /// latter adds a ContactId and ContactMail to the timestamp and profile.
    /// </summary>
    [F(3)] public IList<ContactRequestedEvent> ContactRequestedEventList => GetList<ContactRequestedEvent>(3);
    [F(4)] public IList<ContactRequestedByMailEvent> ContactRequestedByMailEventList => GetList<ContactRequestedByMailEvent>(4);
    [F(5)] public IList<ExternalContactRequestedEvent> ExternalContactRequestedEventList => GetList<ExternalContactRequestedEvent>(5);
    /// <summary>
    /// Builder names do not all match the list names: AddContactInvitationEvent feeds
    /// ContactInvitationEventList but takes ContactInvitedEvent. Each Add, AddRange and Clear trio
    /// is bound to one number, so ClearContactAcceptedEvent calls Clear only on field 2.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<ContactEventsLoadedResponse, Builder> {
      public Builder AddContactInvitationEvent(ContactInvitedEvent value) => Add(1, value);
      public Builder AddRangeContactInvitationEvent(IEnumerable<ContactInvitedEvent> values) => AddRange(1, values);
      public Builder ClearContactInvitationEvent() => Clear(1);
      public Builder AddContactAcceptedEvent(ContactAcceptedEvent value) => Add(2, value);
      public Builder AddRangeContactAcceptedEvent(IEnumerable<ContactAcceptedEvent> values) => AddRange(2, values);
      public Builder ClearContactAcceptedEvent() => Clear(2);
      public Builder AddContactRequestedEvent(ContactRequestedEvent value) => Add(3, value);
      public Builder AddRangeContactRequestedEvent(IEnumerable<ContactRequestedEvent> values) => AddRange(3, values);
      public Builder ClearContactRequestedEvent() => Clear(3);
      public Builder AddContactRequestedByMailEvent(ContactRequestedByMailEvent value) => Add(4, value);
      public Builder AddRangeContactRequestedByMailEvent(IEnumerable<ContactRequestedByMailEvent> values) => AddRange(4, values);
      public Builder ClearContactRequestedByMailEvent() => Clear(4);
      /// <summary>
      /// Field 5 takes ExternalContactRequestedEvent, and its trio targets only number 5.
      /// </summary>
      public Builder AddExternalContactRequestedEvent(ExternalContactRequestedEvent value) => Add(5, value);
      public Builder AddRangeExternalContactRequestedEvent(IEnumerable<ExternalContactRequestedEvent> values) => AddRange(5, values);
      public Builder ClearExternalContactRequestedEvent() => Clear(5);
    }
  }
}
