// Stands in for Google.ProtocolBuffers.GeneratedExtensionBase<TExtension> of the protobuf-csharp-port
// runtime: the handle of one extension field, known by its field number. TExtension is unconstrained.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers {
  public abstract class GeneratedExtensionBase<TExtension> {
    private readonly FieldDescriptor descriptor;

    protected GeneratedExtensionBase(FieldDescriptor descriptor) {
      this.descriptor = descriptor;
    }

    public FieldDescriptor Descriptor {
      get { return descriptor; }
    }

    public int Number {
      get { return descriptor.FieldNumber; }
    }
  }
}
