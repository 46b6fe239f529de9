// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RemovePhoneRequest : GeneratedMessage<RemovePhoneRequest, RemovePhoneRequest.Builder> {
    /// <summary>
    /// E164PhoneNumber is plain text under number 1. Nothing in this class checks that the string
    /// follows the E.164 format.
    /// </summary>
    [F(1)] public string E164PhoneNumber => Get<string>(1);
    public bool HasE164PhoneNumber => Has(1);
    internal sealed class Builder : GeneratedBuilder<RemovePhoneRequest, Builder> {
      public Builder SetE164PhoneNumber(string value) => Set(1, value);
    }
  }
}
