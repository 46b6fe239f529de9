// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class DemoUserLeftPushUp : GeneratedMessage<DemoUserLeftPushUp, DemoUserLeftPushUp.Builder> {
    /// <summary>
    /// The only field is the user id as a byte string under key 1; SetUserId writes it and
    /// HasUserId tests it.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    internal sealed class Builder : GeneratedBuilder<DemoUserLeftPushUp, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
    }
  }
}
