// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class WhisperInvitationReceivedPushUp : GeneratedMessage<WhisperInvitationReceivedPushUp, WhisperInvitationReceivedPushUp.Builder> {
    /// <summary>
    /// ConferenceId is number 1 and InviterId number 2, both ByteString. The builder's
    /// SetConferenceId and SetInviterId write those same numbers, which is what lets a built
    /// message return them through these getters.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString InviterId => Get<ByteString>(2);
    public bool HasInviterId => Has(2);
    internal sealed class Builder : GeneratedBuilder<WhisperInvitationReceivedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetInviterId(ByteString value) => Set(2, value);
    }
  }
}
