// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceInfo : GeneratedMessage<ConferenceInfo, ConferenceInfo.Builder> {
    /// <summary>
    /// Fields 1 to 8, 10 and 11 are single values. Each has a Has check on the same number as its
    /// getter and Builder setter, so keep all three numbers in step when editing.
    /// </summary>
    [F(1)] public ConferenceType ConferenceType => Get<ConferenceType>(1);
    public bool HasConferenceType => Has(1);
    /// <summary>
    /// Owner nests a whole ShortProfile message at field 2, not an id.
    /// </summary>
    [F(2)] public ShortProfile Owner => Get<ShortProfile>(2);
    public bool HasOwner => Has(2);
    [F(3)] public string Location => Get<string>(3);
    public bool HasLocation => Has(3);
    [F(4)] public string ConferenceTitle => Get<string>(4);
    public bool HasConferenceTitle => Has(4);
    [F(5)] public string ConferenceDescription => Get<string>(5);
    public bool HasConferenceDescription => Has(5);
    /// <summary>
    /// PstnPinCode and both fallback phone numbers are plain strings. The E164 and formatted forms
    /// are separate fields, and nothing here converts one into the other or checks their format.
    /// </summary>
    [F(6)] public string PstnPinCode => Get<string>(6);
    public bool HasPstnPinCode => Has(6);
    [F(7)] public string FallbackE164PhoneNumber => Get<string>(7);
    public bool HasFallbackE164PhoneNumber => Has(7);
    [F(8)] public string FallbackFormattedPhoneNumber => Get<string>(8);
    public bool HasFallbackFormattedPhoneNumber => Has(8);
    /// <summary>
    /// Field 9 is repeated, so it has no Has check. The Builder fills it through AddSelectedNodes,
    /// AddRangeSelectedNodes and ClearSelectedNodes rather than a setter.
    /// </summary>
    [F(9)] public IList<Node> SelectedNodesList => GetList<Node>(9);
    /// <summary>
    /// ConferenceId and MeetingId are raw ByteString values at fields 10 and 11, kept apart from
    /// the string fields above.
    /// </summary>
    [F(10)] public ByteString ConferenceId => Get<ByteString>(10);
    public bool HasConferenceId => Has(10);
    [F(11)] public ByteString MeetingId => Get<ByteString>(11);
    public bool HasMeetingId => Has(11);
    internal sealed class Builder : GeneratedBuilder<ConferenceInfo, Builder> {
      public Builder SetConferenceType(ConferenceType value) => Set(1, value);
      public Builder SetOwner(ShortProfile value) => Set(2, value);
      public Builder SetLocation(string value) => Set(3, value);
      public Builder SetConferenceTitle(string value) => Set(4, value);
      public Builder SetConferenceDescription(string value) => Set(5, value);
      public Builder SetPstnPinCode(string value) => Set(6, value);
      public Builder SetFallbackE164PhoneNumber(string value) => Set(7, value);
      public Builder SetFallbackFormattedPhoneNumber(string value) => Set(8, value);
      public Builder AddSelectedNodes(Node value) => Add(9, value);
      public Builder AddRangeSelectedNodes(IEnumerable<Node> values) => AddRange(9, values);
      public Builder ClearSelectedNodes() => Clear(9);
      public Builder SetConferenceId(ByteString value) => Set(10, value);
      public Builder SetMeetingId(ByteString value) => Set(11, value);
    }
  }
}
