// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingReadTimestampUpdatedPushUp : GeneratedMessage<MeetingReadTimestampUpdatedPushUp, MeetingReadTimestampUpdatedPushUp.Builder> {
    /// <summary>
    /// MeetingId is a byte string under key 1 and ReadTimestamp is a long under key 2, and each has
    /// its own Has check on the same key.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    [F(2)] public long ReadTimestamp => Get<long>(2);
    public bool HasReadTimestamp => Has(2);
    internal sealed class Builder : GeneratedBuilder<MeetingReadTimestampUpdatedPushUp, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
      /// <summary>
      /// The long is stored as passed, with no unit conversion or range check in this class.
      /// </summary>
      public Builder SetReadTimestamp(long value) => Set(2, value);
    }
  }
}
