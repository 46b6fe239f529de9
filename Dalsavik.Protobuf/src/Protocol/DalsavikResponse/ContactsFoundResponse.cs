// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsFoundResponse : GeneratedMessage<ContactsFoundResponse, ContactsFoundResponse.Builder> {
    /// <summary>
    /// TotalCount is a separate int in field 1, not derived from ContactsList, and nothing here
    /// ties the two. A response can carry, e.g., TotalCount 40 with 10 profiles in the list.
    /// </summary>
    [F(1)] public int TotalCount => Get<int>(1);
    public bool HasTotalCount => Has(1);
    [F(2)] public IList<ShortProfile> ContactsList => GetList<ShortProfile>(2);
    internal sealed class Builder : GeneratedBuilder<ContactsFoundResponse, Builder> {
      public Builder SetTotalCount(int value) => Set(1, value);
      public Builder AddContacts(ShortProfile value) => Add(2, value);
      public Builder AddRangeContacts(IEnumerable<ShortProfile> values) => AddRange(2, values);
      public Builder ClearContacts() => Clear(2);
    }
  }
}
