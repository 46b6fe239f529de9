// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LeaveDemoConferenceRequest : GeneratedMessage<LeaveDemoConferenceRequest, LeaveDemoConferenceRequest.Builder> {
    /// <summary>
    /// The order differs from LeaveConferenceRequest: user id takes slot 1, conference id takes
    /// slot 2, and there is no security token, so do not copy slot numbers across.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public ByteString ConferenceId => Get<ByteString>(2);
    public bool HasConferenceId => Has(2);
    internal sealed class Builder : GeneratedBuilder<LeaveDemoConferenceRequest, Builder> {
      /// <summary>
      /// The setters follow the same order.
      /// </summary>
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetConferenceId(ByteString value) => Set(2, value);
    }
  }
}
