// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ReadMeetingRequest : GeneratedMessage<ReadMeetingRequest, ReadMeetingRequest.Builder> {
    /// <summary>
    /// MeetingId is a ByteString under number 1 and Timestamp is a long under 2. Because long
    /// cannot be null, HasTimestamp is what separates an unset time from a stored 0.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    [F(2)] public long Timestamp => Get<long>(2);
    public bool HasTimestamp => Has(2);
    internal sealed class Builder : GeneratedBuilder<ReadMeetingRequest, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
      public Builder SetTimestamp(long value) => Set(2, value);
    }
  }
}
