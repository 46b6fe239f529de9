// Stands in for Google.ProtocolBuffers.Collections.Lists of the protobuf-csharp-port runtime.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections {
  public static class Lists {
    public static IList<T> AsReadOnly<T>(IList<T> list) {
      return new ReadOnlyCollection<T>(list);
    }

    public static IList<T> Empty<T>() {
      return new T[0];
    }
  }
}
