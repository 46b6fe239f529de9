// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Email : GeneratedMessage<Email, Email.Builder> {
    /// <summary>
    /// Email_ is a string at field 1, with HasEmail_ and SetEmail_ on the same number.
    /// </summary>
    [F(1)] public string Email_ => Get<string>(1);
    public bool HasEmail_ => Has(1);
    /// <summary>
    /// Validated and IsDefault are separate bools at fields 2 and 3. Each has a Has check, because
    /// a bool alone cannot show whether it was set.
    /// </summary>
    [F(2)] public bool Validated => Get<bool>(2);
    public bool HasValidated => Has(2);
    [F(3)] public bool IsDefault => Get<bool>(3);
    public bool HasIsDefault => Has(3);
    internal sealed class Builder : GeneratedBuilder<Email, Builder> {
      public Builder SetEmail_(string value) => Set(1, value);
      public Builder SetValidated(bool value) => Set(2, value);
      public Builder SetIsDefault(bool value) => Set(3, value);
    }
  }
}
