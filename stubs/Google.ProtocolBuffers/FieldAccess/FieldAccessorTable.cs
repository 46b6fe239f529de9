// Stands in for Google.ProtocolBuffers.FieldAccess.FieldAccessorTable<TMessage, TBuilder> of the
// protobuf-csharp-port runtime. Nothing reflects over messages through it, so it only keeps its arguments.
namespace Google.ProtocolBuffers.FieldAccess {
  public sealed class FieldAccessorTable<TMessage, TBuilder> {
    public FieldAccessorTable(Descriptors.MessageDescriptor descriptor, string[] propertyNames) {
      Descriptor = descriptor;
      PropertyNames = propertyNames;
    }

    public Descriptors.MessageDescriptor Descriptor { get; private set; }

    public string[] PropertyNames { get; private set; }
  }
}
