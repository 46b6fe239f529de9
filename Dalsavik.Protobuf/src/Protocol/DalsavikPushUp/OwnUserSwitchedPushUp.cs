// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnUserSwitchedPushUp : GeneratedMessage<OwnUserSwitchedPushUp, OwnUserSwitchedPushUp.Builder> {
    /// <summary>
    /// The only field is the conference id as bytes under key 1, checked by HasConferenceId and
    /// written by SetConferenceId.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnUserSwitchedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
    }
  }
}
