// com/dalsavik/client-error.proto
using System.Collections.Generic;
using Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  internal sealed partial class InternalServerError : GeneratedMessage<InternalServerError, InternalServerError.Builder> {
    /// <summary>
    /// Repeated field 1 holds Exception messages from this namespace, not System.Exception;
    /// AddException appends one, AddRangeException several, and ClearException empties the list.
    /// </summary>
    [F(1)] public IList<Exception> ExceptionList => GetList<Exception>(1);
    internal sealed class Builder : GeneratedBuilder<InternalServerError, Builder> {
      public Builder AddException(Exception value) => Add(1, value);
      public Builder AddRangeException(IEnumerable<Exception> values) => AddRange(1, values);
      public Builder ClearException() => Clear(1);
    }
  }
}
