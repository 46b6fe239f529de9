// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CancelScheduledConferenceRequest : GeneratedMessage<CancelScheduledConferenceRequest, CancelScheduledConferenceRequest.Builder> {
    /// <summary>
    /// MeetId is a string, not a ByteString like the conference ids elsewhere. It sits at number 1,
    /// which the getter, HasMeetId and SetMeetId share.
    /// </summary>
    [F(1)] public string MeetId => Get<string>(1);
    public bool HasMeetId => Has(1);
    internal sealed class Builder : GeneratedBuilder<CancelScheduledConferenceRequest, Builder> {
      public Builder SetMeetId(string value) => Set(1, value);
    }
  }
}
