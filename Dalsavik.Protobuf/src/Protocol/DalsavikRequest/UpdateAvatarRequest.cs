// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UpdateAvatarRequest : GeneratedMessage<UpdateAvatarRequest, UpdateAvatarRequest.Builder> {
    /// <summary>
    /// The photo is raw bytes in a ByteString under number 1, and no image format or size is
    /// checked in this class.
    /// </summary>
    [F(1)] public ByteString Photo => Get<ByteString>(1);
    public bool HasPhoto => Has(1);
    internal sealed class Builder : GeneratedBuilder<UpdateAvatarRequest, Builder> {
      public Builder SetPhoto(ByteString value) => Set(1, value);
    }
  }
}
