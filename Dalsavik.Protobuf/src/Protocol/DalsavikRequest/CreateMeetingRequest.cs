// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class CreateMeetingRequest : GeneratedMessage<CreateMeetingRequest, CreateMeetingRequest.Builder> {
    /// <summary>
    /// KeepHistory is the only single-valued field, with HasKeepHistory beside it. Contacts can be
    /// given by id, by mail, or both.
    /// </summary>
    [F(1)] public bool KeepHistory => Get<bool>(1);
    public bool HasKeepHistory => Has(1);
    /// <summary>
    /// ContactIdsList and ContactMailsList are independent repeated slots 2 and 3. Nothing here
    /// pairs an id with a mail or drops duplicate entries.
    /// </summary>
    [F(2)] public IList<ByteString> ContactIdsList => GetList<ByteString>(2);
    [F(3)] public IList<string> ContactMailsList => GetList<string>(3);
    internal sealed class Builder : GeneratedBuilder<CreateMeetingRequest, Builder> {
      public Builder SetKeepHistory(bool value) => Set(1, value);
      public Builder AddContactIds(ByteString value) => Add(2, value);
      public Builder AddRangeContactIds(IEnumerable<ByteString> values) => AddRange(2, values);
      public Builder ClearContactIds() => Clear(2);
      /// <summary>
      /// The mail setters write slot 3, the slot ContactMailsList reads.
      /// </summary>
      public Builder AddContactMails(string value) => Add(3, value);
      public Builder AddRangeContactMails(IEnumerable<string> values) => AddRange(3, values);
      public Builder ClearContactMails() => Clear(3);
    }
  }
}
