// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnAvatarUpdatedPushUp : GeneratedMessage<OwnAvatarUpdatedPushUp, OwnAvatarUpdatedPushUp.Builder> {
    /// <summary>
    /// Version is a long under key 1 and PhotoId is a byte string under key 2, and HasVersion and
    /// HasPhotoId test those same keys.
    /// </summary>
    [F(1)] public long Version => Get<long>(1);
    public bool HasVersion => Has(1);
    [F(2)] public ByteString PhotoId => Get<ByteString>(2);
    public bool HasPhotoId => Has(2);
    internal sealed class Builder : GeneratedBuilder<OwnAvatarUpdatedPushUp, Builder> {
      /// <summary>
      /// SetVersion writes key 1 and SetPhotoId writes key 2.
      /// </summary>
      public Builder SetVersion(long value) => Set(1, value);
      public Builder SetPhotoId(ByteString value) => Set(2, value);
    }
  }
}
