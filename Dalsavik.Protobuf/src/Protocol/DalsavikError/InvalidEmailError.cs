// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class InvalidEmailError : GeneratedMessage<InvalidEmailError, InvalidEmailError.Builder> {
    internal static class Types {
      /// <summary>
      /// Members start at 1 with no zero, so default(InvalidEmailCause) in C# is 0, a value no
      /// member names.
      /// </summary>
      internal enum InvalidEmailCause {
        OTHER = 1,
        BAD_FORMAT = 2,
        BAD_MX = 3,
        INVALID = 4,
      }
    }
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    /// <summary>
    /// Field 2 holds the cause beside the text at field 1; pair Cause with HasCause when deciding
    /// whether a cause was sent at all.
    /// </summary>
    [F(2)] public Types.InvalidEmailCause Cause => Get<Types.InvalidEmailCause>(2);
    public bool HasCause => Has(2);
    internal sealed class Builder : GeneratedBuilder<InvalidEmailError, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
      public Builder SetCause(Types.InvalidEmailCause value) => Set(2, value);
    }
  }
}
