// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ValidatePhoneRequest : GeneratedMessage<ValidatePhoneRequest, ValidatePhoneRequest.Builder> {
    /// <summary>
    /// Field 1 is shared by this getter, HasE164PhoneNumber and SetE164PhoneNumber. The number
    /// identifies the field, not the property name, so all three must change together.
    /// </summary>
    [F(1)] public string E164PhoneNumber => Get<string>(1);
    public bool HasE164PhoneNumber => Has(1);
    /// <summary>
    /// Field 2 pairs the same way with HasValidationCode and SetValidationCode.
    /// </summary>
    [F(2)] public string ValidationCode => Get<string>(2);
    public bool HasValidationCode => Has(2);
    internal sealed class Builder : GeneratedBuilder<ValidatePhoneRequest, Builder> {
      public Builder SetE164PhoneNumber(string value) => Set(1, value);
      public Builder SetValidationCode(string value) => Set(2, value);
    }
  }
}
