// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class OwnContactSubscribedPushUp : GeneratedMessage<OwnContactSubscribedPushUp, OwnContactSubscribedPushUp.Builder> {
    /// <summary>
    /// Contact is a ShortProfile under key 1 and GroupId sits under key 2, whereas the
    /// accepted-subscription message uses a ContactProfile at key 1.
    /// </summary>
    [F(1)] public ShortProfile Contact => Get<ShortProfile>(1);
    public bool HasContact => Has(1);
    [F(2)] public GroupId GroupId => Get<GroupId>(2);
    public bool HasGroupId => Has(2);
    internal sealed class Builder : GeneratedBuilder<OwnContactSubscribedPushUp, Builder> {
      /// <summary>
      /// Both setters return a Builder, so they can be chained.
      /// </summary>
      public Builder SetContact(ShortProfile value) => Set(1, value);
      public Builder SetGroupId(GroupId value) => Set(2, value);
    }
  }
}
