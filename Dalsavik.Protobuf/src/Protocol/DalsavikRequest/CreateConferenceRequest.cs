// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateConferenceRequest : GeneratedMessage<CreateConferenceRequest, CreateConferenceRequest.Builder> {
    /// <summary>
    /// MeetingId is read from slot 1, the same number SetMeetingId writes. Changing one number
    /// without the other makes the getter miss what the builder stored.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    internal sealed class Builder : GeneratedBuilder<CreateConferenceRequest, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
    }
  }
}
