// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AccountNotActivatedError : GeneratedMessage<AccountNotActivatedError, AccountNotActivatedError.Builder> {
    /// <summary>
    /// Field 1 is the only field, a free-text message; LoginFailedError can report the same
    /// condition through its NOT_ACTIVATED_ACCOUNT cause instead.
    /// </summary>
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    internal sealed class Builder : GeneratedBuilder<AccountNotActivatedError, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
    }
  }
}
