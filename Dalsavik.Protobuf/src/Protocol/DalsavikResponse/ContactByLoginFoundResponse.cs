// com/dalsavik/response.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ContactByLoginFoundResponse : GeneratedMessage<ContactByLoginFoundResponse, ContactByLoginFoundResponse.Builder> {
    /// <summary>
    /// A single optional ShortProfile sits in field 1. HasContact tells a response with a profile
    /// set from one without.
    /// </summary>
    [F(1)] public ShortProfile Contact => Get<ShortProfile>(1);
    public bool HasContact => Has(1);
    internal sealed class Builder : GeneratedBuilder<ContactByLoginFoundResponse, Builder> {
      public Builder SetContact(ShortProfile value) => Set(1, value);
    }
  }
}
