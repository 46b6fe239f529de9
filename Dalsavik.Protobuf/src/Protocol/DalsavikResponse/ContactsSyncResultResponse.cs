// com/dalsavik/response.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactsSyncResultResponse : GeneratedMessage<ContactsSyncResultResponse, ContactsSyncResultResponse.Builder> {
    /// <summary>
    /// Field 1 names an ExternalNetwork. The counters at 2, 3, 4 and 6 are separate ints, each with
    /// its own Has property and set independently.
    /// </summary>
    [F(1)] public ExternalNetwork ExternalNetwork => Get<ExternalNetwork>(1);
    public bool HasExternalNetwork => Has(1);
    [F(2)] public int NbScannedContacts => Get<int>(2);
    public bool HasNbScannedContacts => Has(2);
    [F(3)] public int NbNonDalsavikContacts => Get<int>(3);
    public bool HasNbNonDalsavikContacts => Has(3);
    [F(4)] public int NbMatchedContacts => Get<int>(4);
    public bool HasNbMatchedContacts => Has(4);
    /// <summary>
    /// The list in field 5 is not tied to NbNonDalsavikContacts in field 3, and nothing here keeps
    /// them equal. A count of 12 can arrive with 5 listed contacts, so iterate by the list's own
    /// size.
    /// </summary>
    [F(5)] public IList<ExternalContact> NonDalsavikContactsList => GetList<ExternalContact>(5);
    /// <summary>
    /// This counter takes field 6, after the list at 5, so class order does not follow the
    /// numbering. The numbers are what serialization uses.
    /// </summary>
    [F(6)] public int NbNewMatchedContacts => Get<int>(6);
    public bool HasNbNewMatchedContacts => Has(6);
    internal sealed class Builder : GeneratedBuilder<ContactsSyncResultResponse, Builder> {
      public Builder SetExternalNetwork(ExternalNetwork value) => Set(1, value);
      public Builder SetNbScannedContacts(int value) => Set(2, value);
      public Builder SetNbNonDalsavikContacts(int value) => Set(3, value);
      public Builder SetNbMatchedContacts(int value) => Set(4, value);
      public Builder AddNonDalsavikContacts(ExternalContact value) => Add(5, value);
      public Builder AddRangeNonDalsavikContacts(IEnumerable<ExternalContact> values) => AddRange(5, values);
      public Builder ClearNonDalsavikContacts() => Clear(5);
      public Builder SetNbNewMatchedContacts(int value) => Set(6, value);
    }
  }
}
