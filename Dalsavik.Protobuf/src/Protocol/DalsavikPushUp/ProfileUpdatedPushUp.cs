// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ProfileUpdatedPushUp : GeneratedMessage<ProfileUpdatedPushUp, ProfileUpdatedPushUp.Builder> {
    /// <summary>
    /// UserId bytes sit at key 1 and Profile at key 2, while the own-profile message has no user id
    /// and keeps Profile at key 1.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public Profile Profile => Get<Profile>(2);
    public bool HasProfile => Has(2);
    internal sealed class Builder : GeneratedBuilder<ProfileUpdatedPushUp, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      /// <summary>
      /// This writes key 2, the key Profile and HasProfile read.
      /// </summary>
      public Builder SetProfile(Profile value) => Set(2, value);
    }
  }
}
