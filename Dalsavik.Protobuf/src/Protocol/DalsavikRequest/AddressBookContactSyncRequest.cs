// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AddressBookContactSyncRequest : GeneratedMessage<AddressBookContactSyncRequest, AddressBookContactSyncRequest.Builder> {
    /// <summary>
    /// No fields are declared, so this builder adds no setters and the message carries no data of
    /// its own.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<AddressBookContactSyncRequest, Builder> { }
  }
}
