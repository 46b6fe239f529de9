// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingCreatedResponse : GeneratedMessage<MeetingCreatedResponse, MeetingCreatedResponse.Builder> {
    /// <summary>
    /// One nested Meeting in field 1; HasMeeting and the builder's SetMeeting use the same number,
    /// and all three must keep matching.
    /// </summary>
    [F(1)] public Meeting Meeting => Get<Meeting>(1);
    public bool HasMeeting => Has(1);
    internal sealed class Builder : GeneratedBuilder<MeetingCreatedResponse, Builder> {
      public Builder SetMeeting(Meeting value) => Set(1, value);
    }
  }
}
