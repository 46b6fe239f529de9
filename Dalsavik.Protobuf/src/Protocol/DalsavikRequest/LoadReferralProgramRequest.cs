// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadReferralProgramRequest : GeneratedMessage<LoadReferralProgramRequest, LoadReferralProgramRequest.Builder> {
    /// <summary>
    /// Declares no fields, so this builder offers no setters and the message is built with nothing
    /// set.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<LoadReferralProgramRequest, Builder> { }
  }
}
