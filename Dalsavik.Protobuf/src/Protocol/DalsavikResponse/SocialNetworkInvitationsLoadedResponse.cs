// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SocialNetworkInvitationsLoadedResponse : GeneratedMessage<SocialNetworkInvitationsLoadedResponse, SocialNetworkInvitationsLoadedResponse.Builder> {
    /// <summary>
    /// Account ids are a repeated string list in field 1, with no Has property.
    /// </summary>
    [F(1)] public IList<string> AccountIdsList => GetList<string>(1);
    internal sealed class Builder : GeneratedBuilder<SocialNetworkInvitationsLoadedResponse, Builder> {
      /// <summary>
      /// AddAccountIds appends one id, AddRangeAccountIds several and ClearAccountIds empties the
      /// list; each returns the builder so calls chain.
      /// </summary>
      public Builder AddAccountIds(string value) => Add(1, value);
      public Builder AddRangeAccountIds(IEnumerable<string> values) => AddRange(1, values);
      public Builder ClearAccountIds() => Clear(1);
    }
  }
}
