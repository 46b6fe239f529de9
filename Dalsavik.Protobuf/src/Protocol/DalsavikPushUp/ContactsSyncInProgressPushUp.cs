// com/dalsavik/push_up.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsSyncInProgressPushUp : GeneratedMessage<ContactsSyncInProgressPushUp, ContactsSyncInProgressPushUp.Builder> {
    /// <summary>
    /// NbScannedContacts reads key 1 and SetNbScannedContacts writes it, so the two must keep the
    /// same number or the builder and the getter address different keys.
    /// </summary>
    [F(1)] public int NbScannedContacts => Get<int>(1);
    public bool HasNbScannedContacts => Has(1);
    /// <summary>
    /// The total count sits under key 2, and HasNbTotalContacts tests that same key.
    /// </summary>
    [F(2)] public int NbTotalContacts => Get<int>(2);
    public bool HasNbTotalContacts => Has(2);
    internal sealed class Builder : GeneratedBuilder<ContactsSyncInProgressPushUp, Builder> {
      public Builder SetNbScannedContacts(int value) => Set(1, value);
      public Builder SetNbTotalContacts(int value) => Set(2, value);
    }
  }
}
