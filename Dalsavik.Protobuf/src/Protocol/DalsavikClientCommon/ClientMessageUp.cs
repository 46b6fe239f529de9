// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ClientMessageUp : GeneratedMessage<ClientMessageUp, ClientMessageUp.Builder> {
    /// <summary>
    /// Field 1 holds a Response and field 2 a PushUp, the message type the extension listeners
    /// read. Nothing here forces exactly one of the two to be set.
    /// </summary>
    [F(1)] public Response Response => Get<Response>(1);
    public bool HasResponse => Has(1);
    [F(2)] public PushUp PushUp => Get<PushUp>(2);
    public bool HasPushUp => Has(2);
    internal sealed class Builder : GeneratedBuilder<ClientMessageUp, Builder> {
      public Builder SetResponse(Response value) => Set(1, value);
      public Builder SetPushUp(PushUp value) => Set(2, value);
    }
  }
}
