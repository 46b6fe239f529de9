// com/dalsavik/push_up.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class ExternalAuthenticationRequiredPushUp : GeneratedMessage<ExternalAuthenticationRequiredPushUp, ExternalAuthenticationRequiredPushUp.Builder> {
    /// <summary>
    /// Types holds the nested Param message, a pair of strings that the outer message lists under
    /// key 2.
    /// </summary>
    internal static class Types {
      internal sealed partial class Param : GeneratedMessage<Param, Param.Builder> {
        /// <summary>
        /// Param's Key and Value use keys 1 and 2 of Param itself, which are separate from the
        /// outer message's keys 1 and 2.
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
    /// <summary>
    /// ExternalNetwork is a single value under key 1 with a Has check, and ParamsList holds Param
    /// entries under key 2.
    /// </summary>
    [F(1)] public ExternalNetwork ExternalNetwork => Get<ExternalNetwork>(1);
    public bool HasExternalNetwork => Has(1);
    [F(2)] public IList<Types.Param> ParamsList => GetList<Types.Param>(2);
    internal sealed class Builder : GeneratedBuilder<ExternalAuthenticationRequiredPushUp, Builder> {
      public Builder SetExternalNetwork(ExternalNetwork value) => Set(1, value);
      /// <summary>
      /// Params are only appended. ClearParams removes all of them, and nothing here rejects two
      /// Params with the same Key.
      /// </summary>
      public Builder AddParams(Types.Param value) => Add(2, value);
      public Builder AddRangeParams(IEnumerable<Types.Param> values) => AddRange(2, values);
      public Builder ClearParams() => Clear(2);
    }
  }
}
