// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OffersCreatedV2Response : GeneratedMessage<OffersCreatedV2Response, OffersCreatedV2Response.Builder> {
    /// <summary>
    /// Types holds FailedPeer, a nested message with one peer id; its field 1 is counted apart from
    /// the outer message's field 1.
    /// </summary>
    internal static class Types {
      internal sealed partial class FailedPeer : GeneratedMessage<FailedPeer, FailedPeer.Builder> {
        [F(1)] public ByteString PeerId => Get<ByteString>(1);
        public bool HasPeerId => Has(1);
        internal sealed class Builder : GeneratedBuilder<FailedPeer, Builder> {
          public Builder SetPeerId(ByteString value) => Set(1, value);
        }
      }
    }
    /// <summary>
    /// Succeeded peers are a plain list of raw byte ids in field 1, while failed peers in field 2
    /// are each wrapped in a FailedPeer message.
    /// </summary>
    [F(1)] public IList<ByteString> SuccededPeerIdsList => GetList<ByteString>(1);
    [F(2)] public IList<Types.FailedPeer> FailedPeersList => GetList<Types.FailedPeer>(2);
    internal sealed class Builder : GeneratedBuilder<OffersCreatedV2Response, Builder> {
      /// <summary>
      /// Add, AddRange and Clear act on field 1 for succeeded ids, and the matching three act on
      /// field 2 for failed peers.
      /// </summary>
      public Builder AddSuccededPeerIds(ByteString value) => Add(1, value);
      public Builder AddRangeSuccededPeerIds(IEnumerable<ByteString> values) => AddRange(1, values);
      public Builder ClearSuccededPeerIds() => Clear(1);
      public Builder AddFailedPeers(Types.FailedPeer value) => Add(2, value);
      public Builder AddRangeFailedPeers(IEnumerable<Types.FailedPeer> values) => AddRange(2, values);
      public Builder ClearFailedPeers() => Clear(2);
    }
  }
}
