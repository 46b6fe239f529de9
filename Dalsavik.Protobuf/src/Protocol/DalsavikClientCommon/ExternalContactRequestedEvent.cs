// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExternalContactRequestedEvent : GeneratedMessage<ExternalContactRequestedEvent, ExternalContactRequestedEvent.Builder> {
    /// <summary>
    /// UtcTimestamp is a raw long at field 1, with no conversion here. Field 2 nests a whole
    /// ExternalContact, so its repeated phone numbers and emails travel with the event.
    /// </summary>
    [F(1)] public long UtcTimestamp => Get<long>(1);
    public bool HasUtcTimestamp => Has(1);
    [F(2)] public ExternalContact ExternalContact => Get<ExternalContact>(2);
    public bool HasExternalContact => Has(2);
    internal sealed class Builder : GeneratedBuilder<ExternalContactRequestedEvent, Builder> {
      public Builder SetUtcTimestamp(long value) => Set(1, value);
      public Builder SetExternalContact(ExternalContact value) => Set(2, value);
    }
  }
}
