// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GroupsLoadedResponse : GeneratedMessage<GroupsLoadedResponse, GroupsLoadedResponse.Builder> {
    /// <summary>
    /// Groups are repeated field 1, read as a list, and there is no Has property for them.
    /// </summary>
    [F(1)] public IList<Group> GroupList => GetList<Group>(1);
    internal sealed class Builder : GeneratedBuilder<GroupsLoadedResponse, Builder> {
      /// <summary>
      /// AddGroup appends one group, AddRangeGroup several and ClearGroup empties field 1; each
      /// returns the builder so calls chain.
      /// </summary>
      public Builder AddGroup(Group value) => Add(1, value);
      public Builder AddRangeGroup(IEnumerable<Group> values) => AddRange(1, values);
      public Builder ClearGroup() => Clear(1);
    }
  }
}
