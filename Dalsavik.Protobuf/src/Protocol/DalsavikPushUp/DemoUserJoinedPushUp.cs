// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class DemoUserJoinedPushUp : GeneratedMessage<DemoUserJoinedPushUp, DemoUserJoinedPushUp.Builder> {
    /// <summary>
    /// User is a nested ShortProfile under key 1, and SetUser writes the same key.
    /// </summary>
    [F(1)] public ShortProfile User => Get<ShortProfile>(1);
    public bool HasUser => Has(1);
    /// <summary>
    /// MediaId is an int under key 2, tested by HasMediaId.
    /// </summary>
    [F(2)] public int MediaId => Get<int>(2);
    public bool HasMediaId => Has(2);
    internal sealed class Builder : GeneratedBuilder<DemoUserJoinedPushUp, Builder> {
      public Builder SetUser(ShortProfile value) => Set(1, value);
      public Builder SetMediaId(int value) => Set(2, value);
    }
  }
}
