// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Invitation : GeneratedMessage<Invitation, Invitation.Builder> {
    /// <summary>
    /// User nests a ShortProfile at field 1.
    /// </summary>
    [F(1)] public ShortProfile User => Get<ShortProfile>(1);
    public bool HasUser => Has(1);
    /// <summary>
    /// CountdownTimestamp is a raw long at field 2. This class neither converts it nor compares it
    /// with the current time.
    /// </summary>
    [F(2)] public long CountdownTimestamp => Get<long>(2);
    public bool HasCountdownTimestamp => Has(2);
    internal sealed class Builder : GeneratedBuilder<Invitation, Builder> {
      public Builder SetUser(ShortProfile value) => Set(1, value);
      public Builder SetCountdownTimestamp(long value) => Set(2, value);
    }
  }
}
