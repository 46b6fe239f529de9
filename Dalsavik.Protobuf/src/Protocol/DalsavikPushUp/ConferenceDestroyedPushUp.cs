// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceDestroyedPushUp : GeneratedMessage<ConferenceDestroyedPushUp, ConferenceDestroyedPushUp.Builder> {
    /// <summary>
    /// Field 1 holds the conference id as bytes, the same id type as in the other conference
    /// pushes.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    /// <summary>
    /// Field 2 holds an EndedConferenceActivityStatus; use HasStatus to tell whether the sender
    /// included it.
    /// </summary>
    [F(2)] public EndedConferenceActivityStatus Status => Get<EndedConferenceActivityStatus>(2);
    public bool HasStatus => Has(2);
    internal sealed class Builder : GeneratedBuilder<ConferenceDestroyedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetStatus(EndedConferenceActivityStatus value) => Set(2, value);
    }
  }
}
