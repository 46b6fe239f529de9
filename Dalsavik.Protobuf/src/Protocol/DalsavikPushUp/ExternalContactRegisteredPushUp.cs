// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExternalContactRegisteredPushUp : GeneratedMessage<ExternalContactRegisteredPushUp, ExternalContactRegisteredPushUp.Builder> {
    /// <summary>
    /// Three single values each have a Has check: the old ExternalContact under key 1, the
    /// ShortProfile under key 2 and the GroupId under key 3.
    /// </summary>
    [F(1)] public ExternalContact OldExternalContact => Get<ExternalContact>(1);
    public bool HasOldExternalContact => Has(1);
    [F(2)] public ShortProfile Contact => Get<ShortProfile>(2);
    public bool HasContact => Has(2);
    [F(3)] public GroupId GroupId => Get<GroupId>(3);
    public bool HasGroupId => Has(3);
    internal sealed class Builder : GeneratedBuilder<ExternalContactRegisteredPushUp, Builder> {
      /// <summary>
      /// Each setter writes the key its getter reads, so keep the numbers matched when editing.
      /// </summary>
      public Builder SetOldExternalContact(ExternalContact value) => Set(1, value);
      public Builder SetContact(ShortProfile value) => Set(2, value);
      public Builder SetGroupId(GroupId value) => Set(3, value);
    }
  }
}
