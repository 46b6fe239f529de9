// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AvatarUpdatedResponse : GeneratedMessage<AvatarUpdatedResponse, AvatarUpdatedResponse.Builder> {
    /// <summary>
    /// Field 1 holds PhotoId as opaque bytes rather than text. HasPhotoId reads the same number and
    /// reports whether a value was set, which the getter alone does not show.
    /// </summary>
    [F(1)] public ByteString PhotoId => Get<ByteString>(1);
    public bool HasPhotoId => Has(1);
    internal sealed class Builder : GeneratedBuilder<AvatarUpdatedResponse, Builder> {
      public Builder SetPhotoId(ByteString value) => Set(1, value);
    }
  }
}
