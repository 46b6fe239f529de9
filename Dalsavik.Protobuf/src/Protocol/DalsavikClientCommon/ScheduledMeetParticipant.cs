// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ScheduledMeetParticipant : GeneratedMessage<ScheduledMeetParticipant, ScheduledMeetParticipant.Builder> {
    /// <summary>
    /// Field 1; each getter here has a Has property that reads the same number, and the builder
    /// setter for it must use that number too.
    /// </summary>
    [F(1)] public string Mail => Get<string>(1);
    public bool HasMail => Has(1);
    /// <summary>
    /// Field 2 embeds a whole ShortProfile message, not just an id, so a participant carries that
    /// profile's six fields.
    /// </summary>
    [F(2)] public ShortProfile Profile => Get<ShortProfile>(2);
    public bool HasProfile => Has(2);
    /// <summary>
    /// Field 3 holds a ScheduledMeetParticipantStatus enum value.
    /// </summary>
    [F(3)] public ScheduledMeetParticipantStatus Status => Get<ScheduledMeetParticipantStatus>(3);
    public bool HasStatus => Has(3);
    internal sealed class Builder : GeneratedBuilder<ScheduledMeetParticipant, Builder> {
      public Builder SetMail(string value) => Set(1, value);
      public Builder SetProfile(ShortProfile value) => Set(2, value);
      public Builder SetStatus(ScheduledMeetParticipantStatus value) => Set(3, value);
    }
  }
}
