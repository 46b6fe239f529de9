// com/dalsavik/request.proto, inferred: field numbers chosen here
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class SearchContactsRequest : GeneratedMessage<SearchContactsRequest, SearchContactsRequest.Builder> {
    /// <summary>
    /// Fullname is a single text field under number 1, and HasFullname tells whether it was set.
    /// </summary>
    [F(1)] public string Fullname => Get<string>(1);
    public bool HasFullname => Has(1);
    internal sealed class Builder : GeneratedBuilder<SearchContactsRequest, Builder> {
      public Builder SetFullname(string value) => Set(1, value);
    }
  }
}
