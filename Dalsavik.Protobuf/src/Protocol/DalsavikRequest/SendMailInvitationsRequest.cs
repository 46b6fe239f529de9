// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SendMailInvitationsRequest : GeneratedMessage<SendMailInvitationsRequest, SendMailInvitationsRequest.Builder> {
    /// <summary>
    /// Each list item is an InvitationEmailInfo message, not a plain address. A single Message
    /// under field 2 sits beside the whole list rather than inside each item.
    /// </summary>
    [F(1)] public IList<InvitationEmailInfo> InvitationsList => GetList<InvitationEmailInfo>(1);
    [F(2)] public string Message => Get<string>(2);
    public bool HasMessage => Has(2);
    /// <summary>
    /// AddRangeInvitations accepts any IEnumerable, so a sequence of items can be passed in one
    /// call. All three list methods use number 1.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<SendMailInvitationsRequest, Builder> {
      public Builder AddInvitations(InvitationEmailInfo value) => Add(1, value);
      public Builder AddRangeInvitations(IEnumerable<InvitationEmailInfo> values) => AddRange(1, values);
      public Builder ClearInvitations() => Clear(1);
      public Builder SetMessage(string value) => Set(2, value);
    }
  }
}
