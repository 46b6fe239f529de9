// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnActivitiesClearedPushUp : GeneratedMessage<OwnActivitiesClearedPushUp, OwnActivitiesClearedPushUp.Builder> {
    /// <summary>
    /// The only field is a long timestamp under key 1, written by SetTimestamp and tested by
    /// HasTimestamp.
    /// </summary>
    [F(1)] public long Timestamp => Get<long>(1);
    public bool HasTimestamp => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnActivitiesClearedPushUp, Builder> {
      /// <summary>
      /// This writes key 1 and returns a Builder so further calls can follow.
      /// </summary>
      public Builder SetTimestamp(long value) => Set(1, value);
    }
  }
}
