// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ParsingError : GeneratedMessage<ParsingError, ParsingError.Builder> {
    internal static class Types {
      /// <summary>
      /// Numbered 1 to 6 with OTHER at 1, as in the other cause enums; since it is nested in Types,
      /// outside code writes ParsingError.Types.ParsingCause.
      /// </summary>
      internal enum ParsingCause {
        OTHER = 1,
        INVALID_COUNTRY_CODE = 2,
        NOT_A_NUMBER = 3,
        TOO_SHORT_AFTER_IDD = 4,
        TOO_SHORT_NSN = 5,
        TOO_LONG = 6,
      }
    }
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    /// <summary>
    /// Field 2 holds the cause next to the text at field 1; Cause, HasCause and SetCause all use
    /// number 2 and must stay in step.
    /// </summary>
    [F(2)] public Types.ParsingCause Cause => Get<Types.ParsingCause>(2);
    public bool HasCause => Has(2);
    internal sealed class Builder : GeneratedBuilder<ParsingError, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
      public Builder SetCause(Types.ParsingCause value) => Set(2, value);
    }
  }
}
