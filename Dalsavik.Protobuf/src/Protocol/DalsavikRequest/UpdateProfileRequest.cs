// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UpdateProfileRequest : GeneratedMessage<UpdateProfileRequest, UpdateProfileRequest.Builder> {
    /// <summary>
    /// Profile is a nested message under number 1, and it is the only field here.
    /// </summary>
    [F(1)] public Profile Profile => Get<Profile>(1);
    public bool HasProfile => Has(1);
    internal sealed class Builder : GeneratedBuilder<UpdateProfileRequest, Builder> {
      public Builder SetProfile(Profile value) => Set(1, value);
    }
  }
}
