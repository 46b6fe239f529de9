// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ClientMessageDown : GeneratedMessage<ClientMessageDown, ClientMessageDown.Builder> {
    /// <summary>
    /// Field 1 carries a Request and field 2 a PushDown, each with its own Has check. Nothing in
    /// this class stops both, or neither, from being set.
    /// </summary>
    [F(1)] public Request Request => Get<Request>(1);
    public bool HasRequest => Has(1);
    [F(2)] public PushDown PushDown => Get<PushDown>(2);
    public bool HasPushDown => Has(2);
    /// <summary>
    /// ProtocolVersion is a separate string at field 3, set alongside either payload.
    /// </summary>
    [F(3)] public string ProtocolVersion => Get<string>(3);
    public bool HasProtocolVersion => Has(3);
    internal sealed class Builder : GeneratedBuilder<ClientMessageDown, Builder> {
      public Builder SetRequest(Request value) => Set(1, value);
      public Builder SetPushDown(PushDown value) => Set(2, value);
      public Builder SetProtocolVersion(string value) => Set(3, value);
    }
  }
}
