// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SearchPstnPhoneNumberRequest : GeneratedMessage<SearchPstnPhoneNumberRequest, SearchPstnPhoneNumberRequest.Builder> {
    /// <summary>
    /// NodeId is bytes at 1 and NodeLevel is an int at 2. Since an int cannot be null, HasNodeLevel
    /// is what tells an unset level from level 0.
    /// </summary>
    [F(1)] public ByteString NodeId => Get<ByteString>(1);
    public bool HasNodeId => Has(1);
    [F(2)] public int NodeLevel => Get<int>(2);
    public bool HasNodeLevel => Has(2);
    internal sealed class Builder : GeneratedBuilder<SearchPstnPhoneNumberRequest, Builder> {
      public Builder SetNodeId(ByteString value) => Set(1, value);
      public Builder SetNodeLevel(int value) => Set(2, value);
    }
  }
}
