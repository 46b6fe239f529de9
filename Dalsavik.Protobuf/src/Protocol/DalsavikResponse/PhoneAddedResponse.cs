// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class PhoneAddedResponse : GeneratedMessage<PhoneAddedResponse, PhoneAddedResponse.Builder> {
    /// <summary>
    /// Field 1 holds the number as a string and field 2 a Validable flag; each has its own Has
    /// property and builder setter on the same number.
    /// </summary>
    [F(1)] public string E164PhoneNumber => Get<string>(1);
    public bool HasE164PhoneNumber => Has(1);
    [F(2)] public bool Validable => Get<bool>(2);
    public bool HasValidable => Has(2);
    internal sealed class Builder : GeneratedBuilder<PhoneAddedResponse, Builder> {
      public Builder SetE164PhoneNumber(string value) => Set(1, value);
      public Builder SetValidable(bool value) => Set(2, value);
    }
  }
}
