// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class VersionCheckedResponse : GeneratedMessage<VersionCheckedResponse, VersionCheckedResponse.Builder> {
    /// <summary>
    /// Carries one string in field 1, read here and written by SetSessionManagerPublicAddress on
    /// the same number.
    /// </summary>
    [F(1)] public string SessionManagerPublicAddress => Get<string>(1);
    public bool HasSessionManagerPublicAddress => Has(1);
    internal sealed class Builder : GeneratedBuilder<VersionCheckedResponse, Builder> {
      public Builder SetSessionManagerPublicAddress(string value) => Set(1, value);
    }
  }
}
