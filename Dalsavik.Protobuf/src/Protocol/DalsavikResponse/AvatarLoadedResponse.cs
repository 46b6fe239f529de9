// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AvatarLoadedResponse : GeneratedMessage<AvatarLoadedResponse, AvatarLoadedResponse.Builder> {
    /// <summary>
    /// Field 1 carries the photo as raw bytes. HasPhoto reads the same field number and tells
    /// whether a photo was set before Photo is read.
    /// </summary>
    [F(1)] public ByteString Photo => Get<ByteString>(1);
    public bool HasPhoto => Has(1);
    internal sealed class Builder : GeneratedBuilder<AvatarLoadedResponse, Builder> {
      public Builder SetPhoto(ByteString value) => Set(1, value);
    }
  }
}
