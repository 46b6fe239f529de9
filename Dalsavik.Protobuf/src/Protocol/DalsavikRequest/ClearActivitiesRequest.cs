// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ClearActivitiesRequest : GeneratedMessage<ClearActivitiesRequest, ClearActivitiesRequest.Builder> {
    /// <summary>
    /// Timestamp is a long at number 1, written by SetTimestamp. Nothing in this class limits its
    /// range, so negative values are not rejected here.
    /// </summary>
    [F(1)] public long Timestamp => Get<long>(1);
    public bool HasTimestamp => Has(1);
    internal sealed class Builder : GeneratedBuilder<ClearActivitiesRequest, Builder> {
      public Builder SetTimestamp(long value) => Set(1, value);
    }
  }
}
