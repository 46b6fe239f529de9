// Stands in for Google.ProtocolBuffers.Descriptors.MessageDescriptor of the protobuf-csharp-port runtime:
// name and nested types of one DescriptorProto.
using System.Collections.Generic;
using System.Text;

namespace Google.ProtocolBuffers.Descriptors {
  /// <summary>
  /// Unlike the runtime's MessageDescriptor, it parses raw DescriptorProto bytes itself and offers
  /// no fields, full name or containing file.
  /// </summary>
  public sealed class MessageDescriptor {
    private readonly List<MessageDescriptor> nestedTypes = new List<MessageDescriptor>();

    internal MessageDescriptor(byte[] descriptorData) {
      CodedInputStream input = new CodedInputStream(descriptorData);
      while (!input.IsAtEnd) {
        uint tag = (uint)input.ReadRawVarint64();
        switch (tag) {
          case 1 << 3 | 2: Name = Encoding.UTF8.GetString(input.ReadBytes()); break;
          case 3 << 3 | 2: nestedTypes.Add(new MessageDescriptor(input.ReadBytes())); break;
          default: input.SkipField(tag); break;
        }
      }
    }

    public string Name { get; private set; }

    public IList<MessageDescriptor> NestedTypes {
      get { return nestedTypes.AsReadOnly(); }
    }
  }
}
