// com/dalsavik/client-common.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExternalContact : GeneratedMessage<ExternalContact, ExternalContact.Builder> {
    /// <summary>
    /// PhoneNumberList and EmailList are repeated strings at fields 1 and 2, so a contact can carry
    /// several of each. Neither has a Has check.
    /// </summary>
    [F(1)] public IList<string> PhoneNumberList => GetList<string>(1);
    [F(2)] public IList<string> EmailList => GetList<string>(2);
    /// <summary>
    /// NickName at 3, Id as a string at 4 and Guid as a ByteString at 5 are single fields with Has
    /// checks. Id and Guid are separate fields of different types.
    /// </summary>
    [F(3)] public string NickName => Get<string>(3);
    public bool HasNickName => Has(3);
    [F(4)] public string Id => Get<string>(4);
    public bool HasId => Has(4);
    [F(5)] public ByteString Guid => Get<ByteString>(5);
    public bool HasGuid => Has(5);
    internal sealed class Builder : GeneratedBuilder<ExternalContact, Builder> {
      /// <summary>
      /// The repeated fields change only through the Add, AddRange and Clear methods, each bound to
      /// the same number as its list getter.
      /// </summary>
      public Builder AddPhoneNumber(string value) => Add(1, value);
      public Builder AddRangePhoneNumber(IEnumerable<string> values) => AddRange(1, values);
      public Builder ClearPhoneNumber() => Clear(1);
      public Builder AddEmail(string value) => Add(2, value);
      public Builder AddRangeEmail(IEnumerable<string> values) => AddRange(2, values);
      public Builder ClearEmail() => Clear(2);
      public Builder SetNickName(string value) => Set(3, value);
      public Builder SetId(string value) => Set(4, value);
      public Builder SetGuid(ByteString value) => Set(5, value);
    }
  }
}
