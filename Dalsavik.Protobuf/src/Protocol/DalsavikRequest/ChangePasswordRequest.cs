// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ChangePasswordRequest : GeneratedMessage<ChangePasswordRequest, ChangePasswordRequest.Builder> {
    /// <summary>
    /// Both passwords are carried as ByteString, not string: OldPassword at number 1 and Password
    /// at number 2. Swapping the two numbers on only the getter or the setter side would exchange
    /// the values.
    /// </summary>
    [F(1)] public ByteString OldPassword => Get<ByteString>(1);
    public bool HasOldPassword => Has(1);
    [F(2)] public ByteString Password => Get<ByteString>(2);
    public bool HasPassword => Has(2);
    internal sealed class Builder : GeneratedBuilder<ChangePasswordRequest, Builder> {
      public Builder SetOldPassword(ByteString value) => Set(1, value);
      public Builder SetPassword(ByteString value) => Set(2, value);
    }
  }
}
