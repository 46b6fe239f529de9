// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UpdatePresenceRequest : GeneratedMessage<UpdatePresenceRequest, UpdatePresenceRequest.Builder> {
    /// <summary>
    /// PresenceStatus (1) and Timestamp (2) may each be absent, so check HasPresenceStatus and
    /// HasTimestamp. The builder's chained setters must use these same numbers.
    /// </summary>
    [F(1)] public PresenceStatus PresenceStatus => Get<PresenceStatus>(1);
    public bool HasPresenceStatus => Has(1);
    [F(2)] public long Timestamp => Get<long>(2);
    public bool HasTimestamp => Has(2);
    internal sealed class Builder : GeneratedBuilder<UpdatePresenceRequest, Builder> {
      public Builder SetPresenceStatus(PresenceStatus value) => Set(1, value);
      public Builder SetTimestamp(long value) => Set(2, value);
    }
  }
}
