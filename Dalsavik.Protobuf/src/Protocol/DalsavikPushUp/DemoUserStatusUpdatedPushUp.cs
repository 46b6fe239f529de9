// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class DemoUserStatusUpdatedPushUp : GeneratedMessage<DemoUserStatusUpdatedPushUp, DemoUserStatusUpdatedPushUp.Builder> {
    /// <summary>
    /// The conference and user ids are byte strings under keys 1 and 2, and the status under key 3
    /// completes the message.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public ByteString UserId => Get<ByteString>(2);
    public bool HasUserId => Has(2);
    [F(3)] public ParticipantStatus UserStatus => Get<ParticipantStatus>(3);
    public bool HasUserStatus => Has(3);
    internal sealed class Builder : GeneratedBuilder<DemoUserStatusUpdatedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetUserId(ByteString value) => Set(2, value);
      /// <summary>
      /// This writes key 3, the key UserStatus and HasUserStatus read, so all three must keep one
      /// number.
      /// </summary>
      public Builder SetUserStatus(ParticipantStatus value) => Set(3, value);
    }
  }
}
