// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class DemoConferenceParticipant : GeneratedMessage<DemoConferenceParticipant, DemoConferenceParticipant.Builder> {
    /// <summary>
    /// A single optional ShortProfile sits in field 1, so a demo participant carries a profile but
    /// none of the status or device fields of ConferenceParticipant.
    /// </summary>
    [F(1)] public ShortProfile User => Get<ShortProfile>(1);
    public bool HasUser => Has(1);
    internal sealed class Builder : GeneratedBuilder<DemoConferenceParticipant, Builder> {
      public Builder SetUser(ShortProfile value) => Set(1, value);
    }
  }
}
