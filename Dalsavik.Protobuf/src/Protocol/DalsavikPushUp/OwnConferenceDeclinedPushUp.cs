// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnConferenceDeclinedPushUp : GeneratedMessage<OwnConferenceDeclinedPushUp, OwnConferenceDeclinedPushUp.Builder> {
    /// <summary>
    /// The only field is the declined conference's id, a byte string under key 1, with
    /// HasConferenceId on the same key.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnConferenceDeclinedPushUp, Builder> {
      /// <summary>
      /// This writes the key that ConferenceId reads.
      /// </summary>
      public Builder SetConferenceId(ByteString value) => Set(1, value);
    }
  }
}
