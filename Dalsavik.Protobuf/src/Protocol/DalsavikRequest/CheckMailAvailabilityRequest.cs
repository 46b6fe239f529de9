// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CheckMailAvailabilityRequest : GeneratedMessage<CheckMailAvailabilityRequest, CheckMailAvailabilityRequest.Builder> {
    /// <summary>
    /// Mail is a single string at number 1. The getter, HasMail and SetMail all use that number, so
    /// they must be renumbered together.
    /// </summary>
    [F(1)] public string Mail => Get<string>(1);
    public bool HasMail => Has(1);
    internal sealed class Builder : GeneratedBuilder<CheckMailAvailabilityRequest, Builder> {
      public Builder SetMail(string value) => Set(1, value);
    }
  }
}
