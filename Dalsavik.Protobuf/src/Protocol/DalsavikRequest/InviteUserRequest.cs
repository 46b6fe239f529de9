// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class InviteUserRequest : GeneratedMessage<InviteUserRequest, InviteUserRequest.Builder> {
    /// <summary>
    /// Conference and token fill slots 1 and 2 as in the other conference requests, but this
    /// request has no single UserId field.
    /// </summary>
    [F(1)] public ByteString ConferenceId => Get<ByteString>(1);
    public bool HasConferenceId => Has(1);
    [F(2)] public string SecurityToken => Get<string>(2);
    public bool HasSecurityToken => Has(2);
    /// <summary>
    /// Guest users form the repeated slot 3 of ByteString ids, so one request can invite several
    /// users. Add, AddRange and Clear edit that slot.
    /// </summary>
    [F(3)] public IList<ByteString> GuestUsersList => GetList<ByteString>(3);
    internal sealed class Builder : GeneratedBuilder<InviteUserRequest, Builder> {
      public Builder SetConferenceId(ByteString value) => Set(1, value);
      public Builder SetSecurityToken(string value) => Set(2, value);
      public Builder AddGuestUsers(ByteString value) => Add(3, value);
      public Builder AddRangeGuestUsers(IEnumerable<ByteString> values) => AddRange(3, values);
      public Builder ClearGuestUsers() => Clear(3);
    }
  }
}
