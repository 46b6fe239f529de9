// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsAddedPushUp : GeneratedMessage<ContactsAddedPushUp, ContactsAddedPushUp.Builder> {
    /// <summary>
    /// Types holds the per-contact entry, which outside code names
    /// ContactsAddedPushUp.Types.Contact.
    /// </summary>
    internal static class Types {
      internal sealed partial class Contact : GeneratedMessage<Contact, Contact.Builder> {
        /// <summary>
        /// Contact_ needs its underscore because C# does not let a member share its enclosing
        /// class's name, Contact; SetContact_ follows the same spelling.
        /// </summary>
        [F(1)] public ShortProfile Contact_ => Get<ShortProfile>(1);
        public bool HasContact_ => Has(1);
        /// <summary>
        /// The entry has the three fields of ContactSubscriptionAcceptedPushUp with the same types
        /// at the same numbers, so an entry can be filled from that push field by field.
        /// </summary>
        [F(2)] public GroupId GroupId => Get<GroupId>(2);
        public bool HasGroupId => Has(2);
        [F(3)] public long UtcTimestamp => Get<long>(3);
        public bool HasUtcTimestamp => Has(3);
        internal sealed class Builder : GeneratedBuilder<Contact, Builder> {
          public Builder SetContact_(ShortProfile value) => Set(1, value);
          public Builder SetGroupId(GroupId value) => Set(2, value);
          public Builder SetUtcTimestamp(long value) => Set(3, value);
        }
      }
    }
    /// <summary>
    /// ExternalNetwork at field 1 is one value for the whole push, not one per contact.
    /// </summary>
    [F(1)] public ExternalNetwork ExternalNetwork => Get<ExternalNetwork>(1);
    public bool HasExternalNetwork => Has(1);
    /// <summary>
    /// Repeated field 2 has no Has property; call ClearContacts before AddRangeContacts to replace
    /// the list.
    /// </summary>
    [F(2)] public IList<Types.Contact> ContactsList => GetList<Types.Contact>(2);
    internal sealed class Builder : GeneratedBuilder<ContactsAddedPushUp, Builder> {
      public Builder SetExternalNetwork(ExternalNetwork value) => Set(1, value);
      public Builder AddContacts(Types.Contact value) => Add(2, value);
      public Builder AddRangeContacts(IEnumerable<Types.Contact> values) => AddRange(2, values);
      public Builder ClearContacts() => Clear(2);
    }
  }
}
