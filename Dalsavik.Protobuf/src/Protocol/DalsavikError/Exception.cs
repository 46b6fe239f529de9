// com/dalsavik/client-error.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class Exception : GeneratedMessage<Exception, Exception.Builder> {
    /// <summary>
    /// Within this namespace the unqualified name Exception means this message, not
    /// System.Exception, so code here needs the full name for the .NET type.
    /// </summary>
    [F(1)] public string Message => Get<string>(1);
    public bool HasMessage => Has(1);
    /// <summary>
    /// Repeated field 2 of stack lines has no Has property; call ClearStackTrace before adding
    /// lines to replace the list.
    /// </summary>
    [F(2)] public IList<string> StackTraceList => GetList<string>(2);
    internal sealed class Builder : GeneratedBuilder<Exception, Builder> {
      public Builder SetMessage(string value) => Set(1, value);
      public Builder AddStackTrace(string value) => Add(2, value);
      public Builder AddRangeStackTrace(IEnumerable<string> values) => AddRange(2, values);
      public Builder ClearStackTrace() => Clear(2);
    }
  }
}
