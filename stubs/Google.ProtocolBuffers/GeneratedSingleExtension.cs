// Stands in for Google.ProtocolBuffers.GeneratedSingleExtension<TExtension> of the protobuf-csharp-port
// runtime: a non-repeated extension.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers {
  public sealed class GeneratedSingleExtension<TExtension> : GeneratedExtensionBase<TExtension> {
    private GeneratedSingleExtension(FieldDescriptor descriptor) : base(descriptor) {
    }

    public static GeneratedSingleExtension<TExtension> CreateInstance(FieldDescriptor descriptor) {
      return new GeneratedSingleExtension<TExtension>(descriptor);
    }
  }
}
