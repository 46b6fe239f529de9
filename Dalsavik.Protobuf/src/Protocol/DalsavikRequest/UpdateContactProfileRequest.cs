// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UpdateContactProfileRequest : GeneratedMessage<UpdateContactProfileRequest, UpdateContactProfileRequest.Builder> {
    /// <summary>
    /// ContactId is bytes at 1 and Profile, a nested message, is at 2. UpdateProfileRequest carries
    /// the same Profile type but at number 1.
    /// </summary>
    [F(1)] public ByteString ContactId => Get<ByteString>(1);
    public bool HasContactId => Has(1);
    [F(2)] public Profile Profile => Get<Profile>(2);
    public bool HasProfile => Has(2);
    internal sealed class Builder : GeneratedBuilder<UpdateContactProfileRequest, Builder> {
      public Builder SetContactId(ByteString value) => Set(1, value);
      public Builder SetProfile(Profile value) => Set(2, value);
    }
  }
}
