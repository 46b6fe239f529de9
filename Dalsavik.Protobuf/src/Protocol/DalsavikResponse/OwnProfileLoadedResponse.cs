// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnProfileLoadedResponse : GeneratedMessage<OwnProfileLoadedResponse, OwnProfileLoadedResponse.Builder> {
    /// <summary>
    /// One Profile message in field 1; HasProfile reports whether it was set and SetProfile writes
    /// it on the same number.
    /// </summary>
    [F(1)] public Profile Profile => Get<Profile>(1);
    public bool HasProfile => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnProfileLoadedResponse, Builder> {
      public Builder SetProfile(Profile value) => Set(1, value);
    }
  }
}
