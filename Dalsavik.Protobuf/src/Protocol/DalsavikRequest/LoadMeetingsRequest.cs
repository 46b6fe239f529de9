// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadMeetingsRequest : GeneratedMessage<LoadMeetingsRequest, LoadMeetingsRequest.Builder> {
    [F(1)] public int NbMeetings => Get<int>(1);
    public bool HasNbMeetings => Has(1);
    /// <summary>
    /// LastTimestamp is a long under number 2. Because long has no null, HasLastTimestamp is the
    /// only way to tell an unset value from 0. LastMeetingId follows as bytes under 3.
    /// </summary>
    [F(2)] public long LastTimestamp => Get<long>(2);
    public bool HasLastTimestamp => Has(2);
    [F(3)] public ByteString LastMeetingId => Get<ByteString>(3);
    public bool HasLastMeetingId => Has(3);
    internal sealed class Builder : GeneratedBuilder<LoadMeetingsRequest, Builder> {
      /// <summary>
      /// Each setter returns the builder itself, so the three calls can be chained in any order.
      /// </summary>
      public Builder SetNbMeetings(int value) => Set(1, value);
      public Builder SetLastTimestamp(long value) => Set(2, value);
      public Builder SetLastMeetingId(ByteString value) => Set(3, value);
    }
  }
}
