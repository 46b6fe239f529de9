// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SendSmsInvitationsRequest : GeneratedMessage<SendSmsInvitationsRequest, SendSmsInvitationsRequest.Builder> {
    /// <summary>
    /// The message declares no fields, so its builder offers nothing to set and is used empty.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<SendSmsInvitationsRequest, Builder> { }
  }
}
