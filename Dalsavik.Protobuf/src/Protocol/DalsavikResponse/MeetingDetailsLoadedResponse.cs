// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class MeetingDetailsLoadedResponse : GeneratedMessage<MeetingDetailsLoadedResponse, MeetingDetailsLoadedResponse.Builder> {
    /// <summary>
    /// Holds a single Meeting in field 1, read the same way as in MeetingCreatedResponse;
    /// HasMeeting and SetMeeting share that field number.
    /// </summary>
    [F(1)] public Meeting Meeting => Get<Meeting>(1);
    public bool HasMeeting => Has(1);
    internal sealed class Builder : GeneratedBuilder<MeetingDetailsLoadedResponse, Builder> {
      public Builder SetMeeting(Meeting value) => Set(1, value);
    }
  }
}
