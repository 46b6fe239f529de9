// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactRequestedByMailEvent : GeneratedMessage<ContactRequestedByMailEvent, ContactRequestedByMailEvent.Builder> {
    /// <summary>
    /// This extends the two-field event layout, but the numbering shifts. The ShortProfile moves
    /// from field 2, as in ContactRequestedEvent, to field 4, and field 2 holds a ByteString id
    /// instead.
    /// </summary>
    [F(1)] public long UtcTimestamp => Get<long>(1);
    public bool HasUtcTimestamp => Has(1);
    [F(2)] public ByteString ContactId => Get<ByteString>(2);
    public bool HasContactId => Has(2);
    /// <summary>
    /// ContactMail and Contact are independent, so an event can carry a mail address with no
    /// profile set. Check HasContact before relying on the profile.
    /// </summary>
    [F(3)] public string ContactMail => Get<string>(3);
    public bool HasContactMail => Has(3);
    [F(4)] public ShortProfile Contact => Get<ShortProfile>(4);
    public bool HasContact => Has(4);
    internal sealed class Builder : GeneratedBuilder<ContactRequestedByMailEvent, Builder> {
      public Builder SetUtcTimestamp(long value) => Set(1, value);
      public Builder SetContactId(ByteString value) => Set(2, value);
      public Builder SetContactMail(string value) => Set(3, value);
      public Builder SetContact(ShortProfile value) => Set(4, value);
    }
  }
}
