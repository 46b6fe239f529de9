// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnChatMessageSentPushUp : GeneratedMessage<OwnChatMessageSentPushUp, OwnChatMessageSentPushUp.Builder> {
    /// <summary>
    /// UserId (bytes, key 1), Timestamp (long, key 2) and Message (string, key 3) each have a
    /// matching Has check on the same key.
    /// </summary>
    [F(1)] public ByteString UserId => Get<ByteString>(1);
    public bool HasUserId => Has(1);
    [F(2)] public long Timestamp => Get<long>(2);
    public bool HasTimestamp => Has(2);
    [F(3)] public string Message => Get<string>(3);
    public bool HasMessage => Has(3);
    internal sealed class Builder : GeneratedBuilder<OwnChatMessageSentPushUp, Builder> {
      public Builder SetUserId(ByteString value) => Set(1, value);
      public Builder SetTimestamp(long value) => Set(2, value);
      /// <summary>
      /// This class sets no length limit on the message text.
      /// </summary>
      public Builder SetMessage(string value) => Set(3, value);
    }
  }
}
