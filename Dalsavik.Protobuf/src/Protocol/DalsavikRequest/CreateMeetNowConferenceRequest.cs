// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateMeetNowConferenceRequest : GeneratedMessage<CreateMeetNowConferenceRequest, CreateMeetNowConferenceRequest.Builder> {
    /// <summary>
    /// MeetingId in slot 1 holds a single value and has a Has check, while guest ids and guest
    /// mails are repeated fields without one.
    /// </summary>
    [F(1)] public ByteString MeetingId => Get<ByteString>(1);
    public bool HasMeetingId => Has(1);
    /// <summary>
    /// Guest ids (ByteString) and guest mails (string) sit in separate slots 2 and 3. Nothing here
    /// pairs the two lists, so their lengths and order are independent.
    /// </summary>
    [F(2)] public IList<ByteString> GuestIdsList => GetList<ByteString>(2);
    [F(3)] public IList<string> GuestMailsList => GetList<string>(3);
    internal sealed class Builder : GeneratedBuilder<CreateMeetNowConferenceRequest, Builder> {
      public Builder SetMeetingId(ByteString value) => Set(1, value);
      public Builder AddGuestIds(ByteString value) => Add(2, value);
      public Builder AddRangeGuestIds(IEnumerable<ByteString> values) => AddRange(2, values);
      public Builder ClearGuestIds() => Clear(2);
      /// <summary>
      /// The mail setters write slot 3, the slot GuestMailsList reads.
      /// </summary>
      public Builder AddGuestMails(string value) => Add(3, value);
      public Builder AddRangeGuestMails(IEnumerable<string> values) => AddRange(3, values);
      public Builder ClearGuestMails() => Clear(3);
    }
  }
}
