// Stands in for Google.ProtocolBuffers.DescriptorProtos.CSharpOptions (google/protobuf/csharp_options.proto)
// of the protobuf-csharp-port runtime. Its options are never read, so its extensions are not registered.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers.DescriptorProtos {
  public static class CSharpOptions {
    private static readonly FileDescriptor descriptor = new FileDescriptor(new byte[0]);

    public static FileDescriptor Descriptor {
      get { return descriptor; }
    }

    public static void RegisterAllExtensions(ExtensionRegistry registry) {
    }
  }
}
