// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class LoginFailedError : GeneratedMessage<LoginFailedError, LoginFailedError.Builder> {
    internal static class Types {
      /// <summary>
      /// Numbered 1 to 9 with no zero member; BAD_PROTOCOL_VERSION, NOT_ACTIVATED_ACCOUNT and
      /// USER_ALREADY_LOGGED match the standalone BadProtocolVersionError, AccountNotActivatedError
      /// and AlreadyLoggedError messages.
      /// </summary>
      internal enum LoginFailedCause {
        AUTHENTICATION_FAILED = 1,
        BAD_PROTOCOL_VERSION = 2,
        NOT_ACTIVATED_ACCOUNT = 3,
        USER_ALREADY_LOGGED = 4,
        INVALID_TOKEN = 5,
        INVALID_DEVICE = 6,
        EXPIRED_TOKEN = 7,
        TECHNICAL = 8,
        TIMEOUT = 9,
      }
    }
    /// <summary>
    /// Cause is the only field; unlike the other errors that carry a cause, this one has no text
    /// message.
    /// </summary>
    [F(1)] public Types.LoginFailedCause Cause => Get<Types.LoginFailedCause>(1);
    public bool HasCause => Has(1);
    internal sealed class Builder : GeneratedBuilder<LoginFailedError, Builder> {
      public Builder SetCause(Types.LoginFailedCause value) => Set(1, value);
    }
  }
}
