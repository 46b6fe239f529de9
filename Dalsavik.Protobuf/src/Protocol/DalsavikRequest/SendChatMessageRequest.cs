// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SendChatMessageRequest : GeneratedMessage<SendChatMessageRequest, SendChatMessageRequest.Builder> {
    /// <summary>
    /// The message text is field 1 and MeetingId is field 2. Each has its own Has flag, so a reader
    /// can see which of the two was filled.
    /// </summary>
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    [F(2)] public ByteString MeetingId => Get<ByteString>(2);
    public bool HasMeetingId => Has(2);
    internal sealed class Builder : GeneratedBuilder<SendChatMessageRequest, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
      public Builder SetMeetingId(ByteString value) => Set(2, value);
    }
  }
}
