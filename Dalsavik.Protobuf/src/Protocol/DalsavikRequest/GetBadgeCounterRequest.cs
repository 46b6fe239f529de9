// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GetBadgeCounterRequest : GeneratedMessage<GetBadgeCounterRequest, GetBadgeCounterRequest.Builder> {
    /// <summary>
    /// The request is a single repeated list of badge counter types in slot 1. There is no Has
    /// check, so presence shows only through the list's count, and nothing here drops repeated
    /// entries.
    /// </summary>
    [F(1)] public IList<BadgeCounterType> BadgeCounterTypesList => GetList<BadgeCounterType>(1);
    internal sealed class Builder : GeneratedBuilder<GetBadgeCounterRequest, Builder> {
      /// <summary>
      /// AddBadgeCounterTypes and AddRangeBadgeCounterTypes both write slot 1, the slot the list
      /// getter reads.
      /// </summary>
      public Builder AddBadgeCounterTypes(BadgeCounterType value) => Add(1, value);
      public Builder AddRangeBadgeCounterTypes(IEnumerable<BadgeCounterType> values) => AddRange(1, values);
      public Builder ClearBadgeCounterTypes() => Clear(1);
    }
  }
}
