// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class RecallUserRequest : GeneratedMessage<RecallUserRequest, RecallUserRequest.Builder> {
    /// <summary>
    /// GuestUsersList is repeated and, unlike ConferenceId and SecurityToken, has no Has check. An
    /// empty list is what "no guests" looks like.
    /// </summary>
    [F(1)] public IList<ByteString> GuestUsersList => GetList<ByteString>(1);
    [F(2)] public ByteString ConferenceId => Get<ByteString>(2);
    public bool HasConferenceId => Has(2);
    [F(3)] public string SecurityToken => Get<string>(3);
    public bool HasSecurityToken => Has(3);
    /// <summary>
    /// Guests are added one at a time with AddGuestUsers, from a sequence with AddRangeGuestUsers,
    /// or reset with ClearGuestUsers. All three use number 1, while the two setters use 2 and 3.
    /// </summary>
    internal sealed class Builder : GeneratedBuilder<RecallUserRequest, Builder> {
      public Builder AddGuestUsers(ByteString value) => Add(1, value);
      public Builder AddRangeGuestUsers(IEnumerable<ByteString> values) => AddRange(1, values);
      public Builder ClearGuestUsers() => Clear(1);
      public Builder SetConferenceId(ByteString value) => Set(2, value);
      public Builder SetSecurityToken(string value) => Set(3, value);
    }
  }
}
