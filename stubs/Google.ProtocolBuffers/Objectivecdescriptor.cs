// Stands in for google.protobuf.Objectivecdescriptor (google/protobuf/objectivec-descriptor.proto). Its
// options are never read, so its extensions are not registered.
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;

namespace google.protobuf {
  public static class Objectivecdescriptor {
    private static readonly FileDescriptor descriptor = new FileDescriptor(new byte[0]);

    public static FileDescriptor Descriptor {
      get { return descriptor; }
    }

    public static void RegisterAllExtensions(ExtensionRegistry registry) {
    }
  }
}
