// Stands in for Google.ProtocolBuffers.Descriptors.FieldDescriptor of the protobuf-csharp-port runtime:
// name and number of one FieldDescriptorProto (used for extensions).
using System.Text;

namespace Google.ProtocolBuffers.Descriptors {
  public sealed class FieldDescriptor {
    internal FieldDescriptor(byte[] descriptorData) {
      CodedInputStream input = new CodedInputStream(descriptorData);
      while (!input.IsAtEnd) {
        uint tag = (uint)input.ReadRawVarint64();
        switch (tag) {
          case 1 << 3 | 2: Name = Encoding.UTF8.GetString(input.ReadBytes()); break;
          case 3 << 3: FieldNumber = (int)input.ReadRawVarint64(); break;
          default: input.SkipField(tag); break;
        }
      }
    }

    /// <summary>
    /// For extensions whose file has no embedded descriptor: known by number only.
    /// </summary>
    public FieldDescriptor(int fieldNumber) {
      FieldNumber = fieldNumber;
    }

    public string Name { get; private set; }

    public int FieldNumber { get; private set; }
  }
}
