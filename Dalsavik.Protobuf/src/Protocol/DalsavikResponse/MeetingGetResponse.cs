// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingGetResponse : GeneratedMessage<MeetingGetResponse, MeetingGetResponse.Builder> {
    /// <summary>
    /// Carries only the meeting id, as raw bytes in field 1, not the full Meeting; HasMeetingId and
    /// SetMeetingId use field 1 too.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    internal sealed class Builder : GeneratedBuilder<MeetingGetResponse, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
    }
  }
}
