// com/dalsavik/client-common.proto
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Param : GeneratedMessage<Param, Param.Builder> {
    /// <summary>
    /// Key and Value are strings at fields 1 and 2, each with a Has check. Nothing here keeps keys
    /// unique within a list such as Event.ParamsList.
    /// </summary>
    [F(1)] public string Key => Get<string>(1);
    public bool HasKey => Has(1);
    [F(2)] public string Value => Get<string>(2);
    public bool HasValue => Has(2);
    internal sealed class Builder : GeneratedBuilder<Param, Builder> {
      public Builder SetKey(string value) => Set(1, value);
      public Builder SetValue(string value) => Set(2, value);
    }
  }
}
