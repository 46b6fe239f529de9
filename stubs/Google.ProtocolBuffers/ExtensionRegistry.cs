// Stands in for Google.ProtocolBuffers.ExtensionRegistry of the protobuf-csharp-port runtime. Extensions
// are parsed when read (GetExtension), so the registry only records what was added, by field number.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers {
  public sealed class ExtensionRegistry {
    private readonly Dictionary<int, object> extensions = new Dictionary<int, object>();

    public static ExtensionRegistry CreateInstance() {
      return new ExtensionRegistry();
    }

    public void Add<TExtension>(GeneratedExtensionBase<TExtension> extension) {
      if (extension == null) {
        throw new ArgumentNullException("extension");
      }
      extensions[extension.Number] = extension;
    }
  }
}
