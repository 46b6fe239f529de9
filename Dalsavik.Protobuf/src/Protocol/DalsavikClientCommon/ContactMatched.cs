// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactMatched : GeneratedMessage<ContactMatched, ContactMatched.Builder> {
    /// <summary>
    /// Field 1 nests a full ShortProfile message, with HasShortProfile on the same number.
    /// </summary>
    [F(1)] public ShortProfile ShortProfile => Get<ShortProfile>(1);
    public bool HasShortProfile => Has(1);
    /// <summary>
    /// IsAlreadyContact is a bool at field 2. HasIsAlreadyContact tells an unset flag from false,
    /// which the bool alone cannot.
    /// </summary>
    [F(2)] public bool IsAlreadyContact => Get<bool>(2);
    public bool HasIsAlreadyContact => Has(2);
    /// <summary>
    /// ExternalContactId is a string at field 3, whereas ContactProfile.UserId is a ByteString.
    /// </summary>
    [F(3)] public string ExternalContactId => Get<string>(3);
    public bool HasExternalContactId => Has(3);
    internal sealed class Builder : GeneratedBuilder<ContactMatched, Builder> {
      public Builder SetShortProfile(ShortProfile value) => Set(1, value);
      public Builder SetIsAlreadyContact(bool value) => Set(2, value);
      public Builder SetExternalContactId(string value) => Set(3, value);
    }
  }
}
