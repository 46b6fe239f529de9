// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AvatarUpdatedPushUp : GeneratedMessage<AvatarUpdatedPushUp, AvatarUpdatedPushUp.Builder> {
    /// <summary>
    /// Field 1 is a 64-bit version number; the ids at fields 2 and 3 are bytes, the same types as
    /// ShortProfile.UserId and PhotoId, so they copy into a ShortProfile builder without
    /// conversion.
    /// </summary>
    [F(1)] public long Version => Get<long>(1);
    public bool HasVersion => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    [F(3)] public ByteString PhotoId => Get<ByteString>(3);
    public bool HasPhotoId => Has(3);
    internal sealed class Builder : GeneratedBuilder<AvatarUpdatedPushUp, Builder> {
      public Builder SetVersion(long value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      public Builder SetPhotoId(ByteString value) => Set(3, value);
    }
  }
}
