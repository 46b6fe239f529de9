// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ResendValidationSmsRequest : GeneratedMessage<ResendValidationSmsRequest, ResendValidationSmsRequest.Builder> {
    /// <summary>
    /// The number is text under field 1, and this class applies no E.164 validation to it before it
    /// is set.
    /// </summary>
    [F(1)] public string E164PhoneNumber => Get<string>(1);
    public bool HasE164PhoneNumber => Has(1);
    internal sealed class Builder : GeneratedBuilder<ResendValidationSmsRequest, Builder> {
      public Builder SetE164PhoneNumber(string value) => Set(1, value);
    }
  }
}
