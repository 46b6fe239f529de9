// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class PstnPhoneNumberFoundResponse : GeneratedMessage<PstnPhoneNumberFoundResponse, PstnPhoneNumberFoundResponse.Builder> {
    /// <summary>
    /// A repeated list of Node in field 1 and a single type name string in field 2; only field 2
    /// has a Has property.
    /// </summary>
    [F(1)] public IList<Node> NodesList => GetList<Node>(1);
    [F(2)] public string NodeTypeName => Get<string>(2);
    public bool HasNodeTypeName => Has(2);
    internal sealed class Builder : GeneratedBuilder<PstnPhoneNumberFoundResponse, Builder> {
      /// <summary>
      /// Nodes are added, added in bulk or cleared on field 1, while SetNodeTypeName writes field 2
      /// once.
      /// </summary>
      public Builder AddNodes(Node value) => Add(1, value);
      public Builder AddRangeNodes(IEnumerable<Node> values) => AddRange(1, values);
      public Builder ClearNodes() => Clear(1);
      public Builder SetNodeTypeName(string value) => Set(2, value);
    }
  }
}
