// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactAcceptedEvent : GeneratedMessage<ContactAcceptedEvent, ContactAcceptedEvent.Builder> {
    /// <summary>
    /// UtcTimestamp at 1 and Contact at 2 have the same numbers and types as in ContactInvitedEvent
    /// and ContactRequestedEvent, but the three remain distinct message types.
    /// </summary>
    [F(1)] public long UtcTimestamp => Get<long>(1);
    public bool HasUtcTimestamp => Has(1);
    [F(2)] public ShortProfile Contact => Get<ShortProfile>(2);
    public bool HasContact => Has(2);
    internal sealed class Builder : GeneratedBuilder<ContactAcceptedEvent, Builder> {
      public Builder SetUtcTimestamp(long value) => Set(1, value);
      public Builder SetContact(ShortProfile value) => Set(2, value);
    }
  }
}
