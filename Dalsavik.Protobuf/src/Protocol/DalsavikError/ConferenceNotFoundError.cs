// com/dalsavik/client-error.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ConferenceNotFoundError : GeneratedMessage<ConferenceNotFoundError, ConferenceNotFoundError.Builder> {
    /// <summary>
    /// Same single text field at number 1 as the other conference errors; their encoded bytes can
    /// be identical, so the receiver must know which type it parses.
    /// </summary>
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    internal sealed class Builder : GeneratedBuilder<ConferenceNotFoundError, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
    }
  }
}
