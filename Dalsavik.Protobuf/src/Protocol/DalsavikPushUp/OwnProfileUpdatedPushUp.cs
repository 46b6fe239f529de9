// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnProfileUpdatedPushUp : GeneratedMessage<OwnProfileUpdatedPushUp, OwnProfileUpdatedPushUp.Builder> {
    /// <summary>
    /// The only field is a Profile message under key 1, while other users' profile updates place
    /// Profile at key 2.
    /// </summary>
    [F(1)] public Profile Profile => Get<Profile>(1);
    public bool HasProfile => Has(1);
    internal sealed class Builder : GeneratedBuilder<OwnProfileUpdatedPushUp, Builder> {
      public Builder SetProfile(Profile value) => Set(1, value);
    }
  }
}
