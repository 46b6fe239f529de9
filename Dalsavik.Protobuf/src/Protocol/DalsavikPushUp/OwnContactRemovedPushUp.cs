// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnContactRemovedPushUp : GeneratedMessage<OwnContactRemovedPushUp, OwnContactRemovedPushUp.Builder> {
    /// <summary>
    /// The only field is the removed contact's id as bytes under key 1, and HasContactId tests the
    /// same key that SetContactId writes.
    /// </summary>
    [F(1)] public ByteString ContactId => Get<ByteString>(1);
    public bool HasContactId => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnContactRemovedPushUp, Builder> {
      public Builder SetContactId(ByteString value) => Set(1, value);
    }
  }
}
