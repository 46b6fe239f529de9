// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadProfileRequest : GeneratedMessage<LoadProfileRequest, LoadProfileRequest.Builder> {
    /// <summary>
    /// A repeated field has no Has check, and an empty list is how "no ids" looks. GetList, Add,
    /// AddRange and Clear all use number 1.
    /// </summary>
    [F(1)] public IList<ByteString> ContactIdsList => GetList<ByteString>(1);
    internal sealed class Builder : GeneratedBuilder<LoadProfileRequest, Builder> {
      /// <summary>
      /// To replace the ids rather than add to them, call ClearContactIds first.
      /// </summary>
      public Builder AddContactIds(ByteString value) => Add(1, value);
      public Builder AddRangeContactIds(IEnumerable<ByteString> values) => AddRange(1, values);
      public Builder ClearContactIds() => Clear(1);
    }
  }
}
