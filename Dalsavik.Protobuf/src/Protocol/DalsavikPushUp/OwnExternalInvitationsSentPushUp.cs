// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnExternalInvitationsSentPushUp : GeneratedMessage<OwnExternalInvitationsSentPushUp, OwnExternalInvitationsSentPushUp.Builder> {
    /// <summary>
    /// The message's only content is ExternalContactRequestedEvent entries under key 1, with no Has
    /// check.
    /// </summary>
    [F(1)] public IList<ExternalContactRequestedEvent> ExternalContactRequestedEventList => GetList<ExternalContactRequestedEvent>(1);
    internal sealed class Builder : GeneratedBuilder<OwnExternalInvitationsSentPushUp, Builder> {
      /// <summary>
      /// Despite the singular names, these methods append to the list rather than replace it.
      /// AddRange appends a sequence and Clear removes every entry at key 1.
      /// </summary>
      public Builder AddExternalContactRequestedEvent(ExternalContactRequestedEvent value) => Add(1, value);
      public Builder AddRangeExternalContactRequestedEvent(IEnumerable<ExternalContactRequestedEvent> values) => AddRange(1, values);
      public Builder ClearExternalContactRequestedEvent() => Clear(1);
    }
  }
}
