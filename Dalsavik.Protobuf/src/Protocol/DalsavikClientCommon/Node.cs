// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Node : GeneratedMessage<Node, Node.Builder> {
    /// <summary>
    /// NodeId at field 1 is a ByteString. The other identifying fields, NodeValue, NodeCode and
    /// NodeType, are strings at 2, 6 and 8.
    /// </summary>
    [F(1)] public ByteString NodeId => Get<ByteString>(1);
    public bool HasNodeId => Has(1);
    [F(2)] public string NodeValue => Get<string>(2);
    public bool HasNodeValue => Has(2);
    /// <summary>
    /// E164PhoneNumber and FormattedPhoneNumber are separate strings at 3 and 4, and neither is
    /// derived from the other here.
    /// </summary>
    [F(3)] public string E164PhoneNumber => Get<string>(3);
    public bool HasE164PhoneNumber => Has(3);
    [F(4)] public string FormattedPhoneNumber => Get<string>(4);
    public bool HasFormattedPhoneNumber => Has(4);
    /// <summary>
    /// IsLeaf at 5 and NodeLevel at 7 are stored as given. No code here links the leaf flag to a
    /// level or to lists that hold nodes, such as ConferenceInfo.SelectedNodesList.
    /// </summary>
    [F(5)] public bool IsLeaf => Get<bool>(5);
    public bool HasIsLeaf => Has(5);
    [F(6)] public string NodeCode => Get<string>(6);
    public bool HasNodeCode => Has(6);
    /// <summary>
    /// HasNodeLevel tells an unset level from a level of 0.
    /// </summary>
    [F(7)] public int NodeLevel => Get<int>(7);
    public bool HasNodeLevel => Has(7);
    [F(8)] public string NodeType => Get<string>(8);
    public bool HasNodeType => Has(8);
    internal sealed class Builder : GeneratedBuilder<Node, Builder> {
      public Builder SetNodeId(ByteString value) => Set(1, value);
      public Builder SetNodeValue(string value) => Set(2, value);
      public Builder SetE164PhoneNumber(string value) => Set(3, value);
      public Builder SetFormattedPhoneNumber(string value) => Set(4, value);
      public Builder SetIsLeaf(bool value) => Set(5, value);
      public Builder SetNodeCode(string value) => Set(6, value);
      public Builder SetNodeLevel(int value) => Set(7, value);
      public Builder SetNodeType(string value) => Set(8, value);
    }
  }
}
