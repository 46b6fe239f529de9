// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExternalNetworkShareRequest : GeneratedMessage<ExternalNetworkShareRequest, ExternalNetworkShareRequest.Builder> {
    /// <summary>
    /// This has the same single-field shape as ExternalContactSyncRequest: the network in slot 1,
    /// written by SetExternalNetwork and checked through HasExternalNetwork. The two stay distinct
    /// message types even though their layouts match.
    /// </summary>
    [F(1)] public ExternalNetwork ExternalNetwork => Get<ExternalNetwork>(1);
    public bool HasExternalNetwork => Has(1);
    internal sealed class Builder : GeneratedBuilder<ExternalNetworkShareRequest, Builder> {
      public Builder SetExternalNetwork(ExternalNetwork value) => Set(1, value);
    }
  }
}
