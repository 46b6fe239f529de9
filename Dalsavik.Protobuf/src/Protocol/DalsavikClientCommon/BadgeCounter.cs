// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class BadgeCounter : GeneratedMessage<BadgeCounter, BadgeCounter.Builder> {
    /// <summary>
    /// BadgeCounterType sits at field 1, and its getter, HasBadgeCounterType and
    /// SetBadgeCounterType all use that number. Change one of them and the other two no longer
    /// refer to the same field.
    /// </summary>
    [F(1)] public BadgeCounterType BadgeCounterType => Get<BadgeCounterType>(1);
    public bool HasBadgeCounterType => Has(1);
    /// <summary>
    /// Number is an int at field 2. HasNumber tells an unset count from a count of 0, which the int
    /// alone cannot show.
    /// </summary>
    [F(2)] public int Number => Get<int>(2);
    public bool HasNumber => Has(2);
    internal sealed class Builder : GeneratedBuilder<BadgeCounter, Builder> {
      public Builder SetBadgeCounterType(BadgeCounterType value) => Set(1, value);
      public Builder SetNumber(int value) => Set(2, value);
    }
  }
}
