// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class InvitationEmailInfo : GeneratedMessage<InvitationEmailInfo, InvitationEmailInfo.Builder> {
    /// <summary>
    /// Id, NickName and Email are strings at numbers 1 to 3, each with a Has check and a Builder
    /// setter on the same number. The class does not check the Email text.
    /// </summary>
    [F(1)] public string Id => Get<string>(1);
    public bool HasId => Has(1);
    [F(2)] public string NickName => Get<string>(2);
    public bool HasNickName => Has(2);
    [F(3)] public string Email => Get<string>(3);
    public bool HasEmail => Has(3);
    internal sealed class Builder : GeneratedBuilder<InvitationEmailInfo, Builder> {
      public Builder SetId(string value) => Set(1, value);
      public Builder SetNickName(string value) => Set(2, value);
      public Builder SetEmail(string value) => Set(3, value);
    }
  }
}
