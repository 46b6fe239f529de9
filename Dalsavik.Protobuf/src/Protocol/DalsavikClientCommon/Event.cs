// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Event : GeneratedMessage<Event, Event.Builder> {
    /// <summary>
    /// Fields 1 to 4 are single values with Has checks: a ByteString Id, an EventType, a long
    /// Timestamp and an IsRead bool.
    /// </summary>
    [F(1)] public ByteString Id => Get<ByteString>(1);
    public bool HasId => Has(1);
    [F(2)] public EventType Type => Get<EventType>(2);
    public bool HasType => Has(2);
    /// <summary>
    /// Timestamp is a raw long, and this class applies no unit or time zone to it.
    /// </summary>
    [F(3)] public long Timestamp => Get<long>(3);
    public bool HasTimestamp => Has(3);
    [F(4)] public bool IsRead => Get<bool>(4);
    public bool HasIsRead => Has(4);
    /// <summary>
    /// ParamsList is repeated at field 5 and holds Param key/value messages. It has no Has check,
    /// and the Builder edits it only through AddParams, AddRangeParams and ClearParams.
    /// </summary>
    [F(5)] public IList<Param> ParamsList => GetList<Param>(5);
    internal sealed class Builder : GeneratedBuilder<Event, Builder> {
      public Builder SetId(ByteString value) => Set(1, value);
      public Builder SetType(EventType value) => Set(2, value);
      public Builder SetTimestamp(long value) => Set(3, value);
      public Builder SetIsRead(bool value) => Set(4, value);
      public Builder AddParams(Param value) => Add(5, value);
      public Builder AddRangeParams(IEnumerable<Param> values) => AddRange(5, values);
      public Builder ClearParams() => Clear(5);
    }
  }
}
