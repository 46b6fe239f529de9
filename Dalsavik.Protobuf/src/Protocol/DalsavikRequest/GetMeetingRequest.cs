// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GetMeetingRequest : GeneratedMessage<GetMeetingRequest, GetMeetingRequest.Builder> {
    /// <summary>
    /// Contact ids sit in slot 1 and mails in slot 2, one number lower than in
    /// CreateMeetingRequest, which puts KeepHistory first.
    /// </summary>
    [F(1)] public IList<ByteString> ContactIdsList => GetList<ByteString>(1);
    /// <summary>
    /// Both lists are repeated and independent, and nothing here pairs entries across them or drops
    /// duplicates.
    /// </summary>
    [F(2)] public IList<string> ContactMailsList => GetList<string>(2);
    internal sealed class Builder : GeneratedBuilder<GetMeetingRequest, Builder> {
      public Builder AddContactIds(ByteString value) => Add(1, value);
      public Builder AddRangeContactIds(IEnumerable<ByteString> values) => AddRange(1, values);
      public Builder ClearContactIds() => Clear(1);
      /// <summary>
      /// The mail setters write slot 2, the slot ContactMailsList reads.
      /// </summary>
      public Builder AddContactMails(string value) => Add(2, value);
      public Builder AddRangeContactMails(IEnumerable<string> values) => AddRange(2, values);
      public Builder ClearContactMails() => Clear(2);
    }
  }
}
