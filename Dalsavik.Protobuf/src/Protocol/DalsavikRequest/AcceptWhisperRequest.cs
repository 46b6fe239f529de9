// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AcceptWhisperRequest : GeneratedMessage<AcceptWhisperRequest, AcceptWhisperRequest.Builder> {
    /// <summary>
    /// Four fields, numbered 1 to 4: the conference and user ids as ByteString, the security token
    /// as a string, and the sender as another ByteString.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public string SecurityToken => Get<string>(2);
    public bool HasSecurityToken => Has(2);
    [F(3)] public ByteString UserId => Get<ByteString>(3);
    public bool HasUserId => Has(3);
    [F(4)] public ByteString SenderId => Get<ByteString>(4);
    public bool HasSenderId => Has(4);
    /// <summary>
    /// Each setter writes the number its getter reads; for example, SetSenderId and SenderId both
    /// use 4. Changing one side alone leaves the value unreadable through the other.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<AcceptWhisperRequest, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetSecurityToken(string value) => Set(2, value);
      public Builder SetUserId(ByteString value) => Set(3, value);
      public Builder SetSenderId(ByteString value) => Set(4, value);
    }
  }
}
