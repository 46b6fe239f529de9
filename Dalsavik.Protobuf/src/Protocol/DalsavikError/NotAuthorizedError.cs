// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class NotAuthorizedError : GeneratedMessage<NotAuthorizedError, NotAuthorizedError.Builder> {
    internal static class Types {
      /// <summary>
      /// Six causes numbered 1 to 6, none zero; a new cause needs a fresh number, because protobuf
      /// encodes the number, not the name.
      /// </summary>
      internal enum NotAuthorizedCause {
        OTHER = 1,
        LIMIT_REACHED = 2,
        ALREADY_EXISTS = 3,
        VALIDATED_BY_ANOTHER = 4,
        FACEBOOK_ACCOUNT_ALREADY_LINKED = 5,
        DALSAVIK_ACCOUNT_ALREADY_LINKED = 6,
      }
    }
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    /// <summary>
    /// Field 2 pairs with the text at field 1; SetCause takes only this nested enum, not the
    /// look-alike causes of InvalidEmailError or ParsingError.
    /// </summary>
    [F(2)] public Types.NotAuthorizedCause Cause => Get<Types.NotAuthorizedCause>(2);
    public bool HasCause => Has(2);
    internal sealed class Builder : GeneratedBuilder<NotAuthorizedError, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
      public Builder SetCause(Types.NotAuthorizedCause value) => Set(2, value);
    }
  }
}
