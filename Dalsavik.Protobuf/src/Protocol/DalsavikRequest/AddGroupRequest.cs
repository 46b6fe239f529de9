// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AddGroupRequest : GeneratedMessage<AddGroupRequest, AddGroupRequest.Builder> {
    /// <summary>
    /// GroupName is a plain string at number 1, shared by the getter, HasGroupName and
    /// SetGroupName. Renumbering one without the others breaks the pairing.
    /// </summary>
    [F(1)] public string GroupName => Get<string>(1);
    public bool HasGroupName => Has(1);
    internal sealed class Builder : GeneratedBuilder<AddGroupRequest, Builder> {
      public Builder SetGroupName(string value) => Set(1, value);
    }
  }
}
