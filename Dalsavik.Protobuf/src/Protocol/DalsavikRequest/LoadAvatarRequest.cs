// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoadAvatarRequest : GeneratedMessage<LoadAvatarRequest, LoadAvatarRequest.Builder> {
    /// <summary>
    /// The photo id is the only field, a ByteString in slot 1, written by SetPhotoId and checked
    /// through HasPhotoId.
    /// </summary>
    [F(1)] public ByteString PhotoId => Get<ByteString>(1);
    public bool HasPhotoId => Has(1);
    internal sealed class Builder : GeneratedBuilder<LoadAvatarRequest, Builder> {
      public Builder SetPhotoId(ByteString value) => Set(1, value);
    }
  }
}
