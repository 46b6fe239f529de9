// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ChangeContactGroupRequest : GeneratedMessage<ChangeContactGroupRequest, ChangeContactGroupRequest.Builder> {
    /// <summary>
    /// ContactIdList is repeated field 1 with no Has member, so one request can carry many contact
    /// ids. AddContactId, AddRangeContactId and ClearContactId all edit that list.
    /// </summary>
    [F(1)] public IList<ByteString> ContactIdList => GetList<ByteString>(1);
    /// <summary>
    /// The single GroupId uses number 2, shared with HasGroupId and SetGroupId.
    /// </summary>
    [F(2)] public GroupId GroupId => Get<GroupId>(2);
    public bool HasGroupId => Has(2);
    internal sealed class Builder : GeneratedBuilder<ChangeContactGroupRequest, Builder> {
      public Builder AddContactId(ByteString value) => Add(1, value);
      public Builder AddRangeContactId(IEnumerable<ByteString> values) => AddRange(1, values);
      public Builder ClearContactId() => Clear(1);
      public Builder SetGroupId(GroupId value) => Set(2, value);
    }
  }
}
