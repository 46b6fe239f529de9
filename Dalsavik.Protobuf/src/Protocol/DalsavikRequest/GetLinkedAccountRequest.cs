// com/dalsavik/request.proto, inferred: field numbers chosen here
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class GetLinkedAccountRequest : GeneratedMessage<GetLinkedAccountRequest, GetLinkedAccountRequest.Builder> {
    /// <summary>
    /// One social network code sits in slot 1, with HasSocialNetworkCode beside it.
    /// </summary>
    [F(1)] public string SocialNetworkCode => Get<string>(1);
    public bool HasSocialNetworkCode => Has(1);
    /// <summary>
    /// Account ids here are strings, unlike the ByteString ids in most other requests. They form
    /// the repeated slot 2, which the Add, AddRange and Clear setters edit.
    /// </summary>
    [F(2)] public IList<string> SocialNetworkAccountIdsList => GetList<string>(2);
    internal sealed class Builder : GeneratedBuilder<GetLinkedAccountRequest, Builder> {
      public Builder SetSocialNetworkCode(string value) => Set(1, value);
      public Builder AddSocialNetworkAccountIds(string value) => Add(2, value);
      public Builder AddRangeSocialNetworkAccountIds(IEnumerable<string> values) => AddRange(2, values);
      public Builder ClearSocialNetworkAccountIds() => Clear(2);
    }
  }
}
