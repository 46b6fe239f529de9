// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Phone : GeneratedMessage<Phone, Phone.Builder> {
    /// <summary>
    /// RawPhoneNumber at 1 and E164PhoneNumber at 2 are separate strings. This class does not
    /// derive the E164 form from the raw one.
    /// </summary>
    [F(1)] public string RawPhoneNumber => Get<string>(1);
    public bool HasRawPhoneNumber => Has(1);
    [F(2)] public string E164PhoneNumber => Get<string>(2);
    public bool HasE164PhoneNumber => Has(2);
    /// <summary>
    /// Validated, IsDefault and Validable are independent bools at 3, 4 and 5, each with a Has
    /// check. No code here keeps Validated true only when Validable is.
    /// </summary>
    [F(3)] public bool Validated => Get<bool>(3);
    public bool HasValidated => Has(3);
    [F(4)] public bool IsDefault => Get<bool>(4);
    public bool HasIsDefault => Has(4);
    [F(5)] public bool Validable => Get<bool>(5);
    public bool HasValidable => Has(5);
    internal sealed class Builder : GeneratedBuilder<Phone, Builder> {
      public Builder SetRawPhoneNumber(string value) => Set(1, value);
      public Builder SetE164PhoneNumber(string value) => Set(2, value);
      public Builder SetValidated(bool value) => Set(3, value);
      public Builder SetIsDefault(bool value) => Set(4, value);
      public Builder SetValidable(bool value) => Set(5, value);
    }
  }
}
