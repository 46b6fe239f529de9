// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AddPhoneRequest : GeneratedMessage<AddPhoneRequest, AddPhoneRequest.Builder> {
    /// <summary>
    /// PhoneNumber and CountryCode are separate strings at numbers 1 and 2, so the number and its
    /// country code travel apart rather than in one string. Each setter writes its getter's number.
    /// </summary>
    [F(1)] public string PhoneNumber => Get<string>(1);
    public bool HasPhoneNumber => Has(1);
    [F(2)] public string CountryCode => Get<string>(2);
    public bool HasCountryCode => Has(2);
    internal sealed class Builder : GeneratedBuilder<AddPhoneRequest, Builder> {
      public Builder SetPhoneNumber(string value) => Set(1, value);
      public Builder SetCountryCode(string value) => Set(2, value);
    }
  }
}
