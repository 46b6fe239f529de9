// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceUserQualityChangedPushUp : GeneratedMessage<ConferenceUserQualityChangedPushUp, ConferenceUserQualityChangedPushUp.Builder> {
    /// <summary>
    /// Types holds the nested per-user entry, which outside code names
    /// ConferenceUserQualityChangedPushUp.Types.QualityIndicator.
    /// </summary>
    internal static class Types {
      internal sealed partial class QualityIndicator : GeneratedMessage<QualityIndicator, QualityIndicator.Builder> {
        /// <summary>
        /// Each entry pairs a user id in bytes with that user's indicator, so one push can report
        /// several users in its list.
        /// </summary>
        [F(1)] public ByteString UserId => Get<ByteString>(1);
        public bool HasUserId => Has(1);
        /// <summary>
        /// The trailing underscore is required because C# forbids a member named like its enclosing
        /// type, and this class is QualityIndicator; SetQualityIndicator_ keeps the same spelling.
        /// </summary>
        [F(2)] public ConferenceQualityIndicator QualityIndicator_ => Get<ConferenceQualityIndicator>(2);
        public bool HasQualityIndicator_ => Has(2);
        internal sealed class Builder : GeneratedBuilder<QualityIndicator, Builder> {
          public Builder SetUserId(ByteString value) => Set(1, value);
          public Builder SetQualityIndicator_(ConferenceQualityIndicator value) => Set(2, value);
        }
      }
    }
    /// <summary>
    /// Field 1 holds the conference id; the entries carry only user ids, not conference ids.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    /// <summary>
    /// Repeated field 2 of nested entries has no Has property; call ClearQualityIndicators before
    /// adding entries to replace the list.
    /// </summary>
    [F(2)] public IList<Types.QualityIndicator> QualityIndicatorsList => GetList<Types.QualityIndicator>(2);
    internal sealed class Builder : GeneratedBuilder<ConferenceUserQualityChangedPushUp, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder AddQualityIndicators(Types.QualityIndicator value) => Add(2, value);
      public Builder AddRangeQualityIndicators(IEnumerable<Types.QualityIndicator> values) => AddRange(2, values);
      public Builder ClearQualityIndicators() => Clear(2);
    }
  }
}
