// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class AnswerCreatedV2Response : GeneratedMessage<AnswerCreatedV2Response, AnswerCreatedV2Response.Builder> {
    /// <summary>
    /// Types nests FailedPeer, so it is referred to as AnswerCreatedV2Response.Types.FailedPeer and
    /// stays apart from any other type of that name.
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
    /// Succeded, SuccededPeerId and FailedPeer are independent fields, and nothing here stops all
    /// three from being set together. Readers should check each Has property rather than infer one
    /// field from another.
    /// </summary>
    [F(1)] public bool Succeded => Get<bool>(1);
    public bool HasSucceded => Has(1);
    [F(2)] public ByteString SuccededPeerId => Get<ByteString>(2);
    public bool HasSuccededPeerId => Has(2);
    /// <summary>
    /// The nested message keeps its peer id in its own field 1, separate from SuccededPeerId in
    /// field 2 here.
    /// </summary>
    [F(3)] public Types.FailedPeer FailedPeer => Get<Types.FailedPeer>(3);
    public bool HasFailedPeer => Has(3);
    internal sealed class Builder : GeneratedBuilder<AnswerCreatedV2Response, Builder> {
      public Builder SetSucceded(bool value) => Set(1, value);
      public Builder SetSuccededPeerId(ByteString value) => Set(2, value);
      public Builder SetFailedPeer(Types.FailedPeer value) => Set(3, value);
    }
  }
}
