// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class EventDeletedPushUp : GeneratedMessage<EventDeletedPushUp, EventDeletedPushUp.Builder> {
    /// <summary>
    /// The ids of deleted events repeat under key 1 as byte strings, and there is no Has check for
    /// the list.
    /// </summary>
    [F(1)] public IList<ByteString> EventIdsList => GetList<ByteString>(1);
    internal sealed class Builder : GeneratedBuilder<EventDeletedPushUp, Builder> {
      /// <summary>
      /// This appends one id, and this class does not check for duplicates. ClearEventIds removes
      /// all ids.
      /// </summary>
      public Builder AddEventIds(ByteString value) => Add(1, value);
      public Builder AddRangeEventIds(IEnumerable<ByteString> values) => AddRange(1, values);
      public Builder ClearEventIds() => Clear(1);
    }
  }
}
