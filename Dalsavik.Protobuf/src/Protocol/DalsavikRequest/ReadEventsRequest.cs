// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ReadEventsRequest : GeneratedMessage<ReadEventsRequest, ReadEventsRequest.Builder> {
    /// <summary>
    /// EventIdList has no Has check, and an empty list stands for no ids. GetList and all three
    /// builder methods use number 1.
    /// </summary>
    [F(1)] public IList<ByteString> EventIdList => GetList<ByteString>(1);
    internal sealed class Builder : GeneratedBuilder<ReadEventsRequest, Builder> {
      public Builder AddEventId(ByteString value) => Add(1, value);
      public Builder AddRangeEventId(IEnumerable<ByteString> values) => AddRange(1, values);
      /// <summary>
      /// Call ClearEventId before adding when the ids should be replaced rather than extended.
      /// </summary>
      public Builder ClearEventId() => Clear(1);
    }
  }
}
