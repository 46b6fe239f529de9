// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsLoadedResponse : GeneratedMessage<ContactsLoadedResponse, ContactsLoadedResponse.Builder> {
    /// <summary>
    /// This carries full Contact messages (login, nickname, group, presence), unlike
    /// ContactsFoundResponse, which lists ShortProfile values. Add, AddRange and Clear all act on
    /// field 1.
    /// </summary>
    [F(1)] public IList<Contact> ContactsList => GetList<Contact>(1);
    internal sealed class Builder : GeneratedBuilder<ContactsLoadedResponse, Builder> {
      public Builder AddContacts(Contact value) => Add(1, value);
      public Builder AddRangeContacts(IEnumerable<Contact> values) => AddRange(1, values);
      public Builder ClearContacts() => Clear(1);
    }
  }
}
