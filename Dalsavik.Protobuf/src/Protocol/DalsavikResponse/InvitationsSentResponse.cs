// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class InvitationsSentResponse : GeneratedMessage<InvitationsSentResponse, InvitationsSentResponse.Builder> {
    /// <summary>
    /// Three repeated fields, numbered 1 to 3, each read as a list and none with a Has property.
    /// </summary>
    [F(1)] public IList<ContactRequestedByMailEvent> ContactRequestedByMailEventList => GetList<ContactRequestedByMailEvent>(1);
    [F(2)] public IList<ExternalContactRequestedEvent> ExternalContactRequestedEventList => GetList<ExternalContactRequestedEvent>(2);
    [F(3)] public IList<Contact> ContactsList => GetList<Contact>(3);
    internal sealed class Builder : GeneratedBuilder<InvitationsSentResponse, Builder> {
      /// <summary>
      /// Mail requests go to field 1, external requests to field 2 and contacts to field 3, each
      /// with its own Add, AddRange and Clear; mixing up the numbers would put items in the wrong
      /// list when read back.
      /// </summary>
      public Builder AddContactRequestedByMailEvent(ContactRequestedByMailEvent value) => Add(1, value);
      public Builder AddRangeContactRequestedByMailEvent(IEnumerable<ContactRequestedByMailEvent> values) => AddRange(1, values);
      public Builder ClearContactRequestedByMailEvent() => Clear(1);
      public Builder AddExternalContactRequestedEvent(ExternalContactRequestedEvent value) => Add(2, value);
      public Builder AddRangeExternalContactRequestedEvent(IEnumerable<ExternalContactRequestedEvent> values) => AddRange(2, values);
      public Builder ClearExternalContactRequestedEvent() => Clear(2);
      public Builder AddContacts(Contact value) => Add(3, value);
      public Builder AddRangeContacts(IEnumerable<Contact> values) => AddRange(3, values);
      public Builder ClearContacts() => Clear(3);
    }
  }
}
