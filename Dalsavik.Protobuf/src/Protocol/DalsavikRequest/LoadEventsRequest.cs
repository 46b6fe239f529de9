// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadEventsRequest : GeneratedMessage<LoadEventsRequest, LoadEventsRequest.Builder> {
    /// <summary>
    /// NbEvents is a 32-bit count in slot 1. LastEventId and LastTimestamp, in slots 2 and 3, are
    /// separate values, each with its own Has check.
    /// </summary>
    [F(1)] public int NbEvents => Get<int>(1);
    public bool HasNbEvents => Has(1);
    [F(2)] public ByteString LastEventId => Get<ByteString>(2);
    public bool HasLastEventId => Has(2);
    /// <summary>
    /// LastTimestamp is a long, so values beyond the int range fit, and nothing here ties it to
    /// LastEventId.
    /// </summary>
    [F(3)] public long LastTimestamp => Get<long>(3);
    public bool HasLastTimestamp => Has(3);
    internal sealed class Builder : GeneratedBuilder<LoadEventsRequest, Builder> {
      public Builder SetNbEvents(int value) => Set(1, value);
      public Builder SetLastEventId(ByteString value) => Set(2, value);
      public Builder SetLastTimestamp(long value) => Set(3, value);
    }
  }
}
