// com/dalsavik/push_down.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceDeclinedPushDown : GeneratedMessage<ConferenceDeclinedPushDown, ConferenceDeclinedPushDown.Builder> {
    /// <summary>
    /// Field 1 holds the conference id as bytes; the message goes out as PushDown extension 30002,
    /// a number unrelated to this field's 1.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    internal sealed class Builder : GeneratedBuilder<ConferenceDeclinedPushDown, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
    }
  }
}
