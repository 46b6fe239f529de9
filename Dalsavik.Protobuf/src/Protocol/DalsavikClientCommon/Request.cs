// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Request : GeneratedMessage<Request, Request.Builder> {
    /// <summary>
    /// MessageId is a single int at field 1, the same number and type that Response uses for its
    /// MessageId.
    /// </summary>
    [F(1)] public int MessageId => Get<int>(1);
    public bool HasMessageId => Has(1);
    internal sealed class Builder : GeneratedBuilder<Request, Builder> {
      public Builder SetMessageId(int value) => Set(1, value);
    }
  }
}
