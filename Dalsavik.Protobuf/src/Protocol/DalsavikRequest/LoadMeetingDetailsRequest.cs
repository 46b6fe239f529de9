// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadMeetingDetailsRequest : GeneratedMessage<LoadMeetingDetailsRequest, LoadMeetingDetailsRequest.Builder> {
    /// <summary>
    /// NbMeetingEvents, HasNbMeetingEvents and SetNbMeetingEvents all pass number 1. The three must
    /// change together, or the getter would read a slot that the setter never writes.
    /// </summary>
    [F(1)] public int NbMeetingEvents => Get<int>(1);
    /// <summary>
    /// An int getter cannot express absence, so this flag is what tells an unset count from a
    /// stored 0.
    /// </summary>
    public bool HasNbMeetingEvents => Has(1);
    [F(2)] public ByteString MeetingId => Get<ByteString>(2);
    public bool HasMeetingId => Has(2);
    [F(3)] public long LastEventTimestamp => Get<long>(3);
    public bool HasLastEventTimestamp => Has(3);
    internal sealed class Builder : GeneratedBuilder<LoadMeetingDetailsRequest, Builder> {
      public Builder SetNbMeetingEvents(int value) => Set(1, value);
      public Builder SetMeetingId(ByteString value) => Set(2, value);
      public Builder SetLastEventTimestamp(long value) => Set(3, value);
    }
  }
}
