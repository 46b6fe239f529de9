// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class UserSwitchedPushUp : GeneratedMessage<UserSwitchedPushUp, UserSwitchedPushUp.Builder> {
    /// <summary>
    /// Both fields are ByteString identifiers: ConferenceId uses number 1 and UserId number 2 in
    /// the getters, the Has checks and the builder setters alike. Changing the number in only one
    /// of these places breaks the pairing.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    internal sealed class Builder : GeneratedBuilder<UserSwitchedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
    }
  }
}
