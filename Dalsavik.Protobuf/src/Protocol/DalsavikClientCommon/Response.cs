// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Response : GeneratedMessage<Response, Response.Builder> {
    /// <summary>
    /// Response carries only an int MessageId at field 1, matching Request's field. HasMessageId
    /// tells an unset id from 0.
    /// </summary>
    [F(1)] public int MessageId => Get<int>(1);
    public bool HasMessageId => Has(1);
    internal sealed class Builder : GeneratedBuilder<Response, Builder> {
      public Builder SetMessageId(int value) => Set(1, value);
    }
  }
}
