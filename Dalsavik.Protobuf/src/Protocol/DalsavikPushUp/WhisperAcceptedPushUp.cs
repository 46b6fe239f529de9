// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class WhisperAcceptedPushUp : GeneratedMessage<WhisperAcceptedPushUp, WhisperAcceptedPushUp.Builder> {
    /// <summary>
    /// Carries the conference at number 1 and the guest at number 2, both as ByteString. Each
    /// field's getter, Has check and builder setter must use the same number.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString GuestId => Get<ByteString>(2);
    public bool HasGuestId => Has(2);
    internal sealed class Builder : GeneratedBuilder<WhisperAcceptedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetGuestId(ByteString value) => Set(2, value);
    }
  }
}
