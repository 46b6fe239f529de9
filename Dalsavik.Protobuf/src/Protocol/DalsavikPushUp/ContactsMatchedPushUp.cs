// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsMatchedPushUp : GeneratedMessage<ContactsMatchedPushUp, ContactsMatchedPushUp.Builder> {
    /// <summary>
    /// Field 1 is an ExternalNetwork, as in ContactsAddedPushUp, but field 2 lists ContactMatched
    /// messages instead of nested entries.
    /// </summary>
    [F(1)] public ExternalNetwork ExternalNetwork => Get<ExternalNetwork>(1);
    public bool HasExternalNetwork => Has(1);
    /// <summary>
    /// The list has no Has property; AddContactsMatched appends one, AddRangeContactsMatched
    /// several, and ClearContactsMatched empties it.
    /// </summary>
    [F(2)] public IList<ContactMatched> ContactsMatchedList => GetList<ContactMatched>(2);
    internal sealed class Builder : GeneratedBuilder<ContactsMatchedPushUp, Builder> {
      public Builder SetExternalNetwork(ExternalNetwork value) => Set(1, value);
      public Builder AddContactsMatched(ContactMatched value) => Add(2, value);
      public Builder AddRangeContactsMatched(IEnumerable<ContactMatched> values) => AddRange(2, values);
      public Builder ClearContactsMatched() => Clear(2);
    }
  }
}
