// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CheckMailAvailabilityResponse : GeneratedMessage<CheckMailAvailabilityResponse, CheckMailAvailabilityResponse.Builder> {
    /// <summary>
    /// A bool getter cannot show absence, so HasMailAvailable is what separates "not set" from an
    /// explicit false.
    /// </summary>
    [F(1)] public bool MailAvailable => Get<bool>(1);
    public bool HasMailAvailable => Has(1);
    internal sealed class Builder : GeneratedBuilder<CheckMailAvailabilityResponse, Builder> {
      public Builder SetMailAvailable(bool value) => Set(1, value);
    }
  }
}
