// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MaxConferenceUserReachedError : GeneratedMessage<MaxConferenceUserReachedError, MaxConferenceUserReachedError.Builder> {
    /// <summary>
    /// Field 1 is a signed 32-bit int, so its type allows zero or negative counts; use
    /// HasAvailableSlots to see whether it was sent.
    /// </summary>
    [F(1)] public int AvailableSlots => Get<int>(1);
    public bool HasAvailableSlots => Has(1);
    internal sealed class Builder : GeneratedBuilder<MaxConferenceUserReachedError, Builder> {
      public Builder SetAvailableSlots(int value) => Set(1, value);
    }
  }
}
