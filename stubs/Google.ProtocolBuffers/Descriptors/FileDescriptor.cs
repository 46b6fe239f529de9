// Stands in for Google.ProtocolBuffers.Descriptors.FileDescriptor of the protobuf-csharp-port runtime.
// It reads from the embedded FileDescriptorProto only what generated code looks up: the message types
// (with their nested types) and the extensions, in declaration order. Field entries are not read.
using System.Collections.Generic;
using System.Text;

namespace Google.ProtocolBuffers.Descriptors {
  public sealed class FileDescriptor {
    public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

    private readonly List<MessageDescriptor> messageTypes = new List<MessageDescriptor>();
    private readonly List<FieldDescriptor> extensions = new List<FieldDescriptor>();

    internal FileDescriptor(byte[] descriptorData) {
      CodedInputStream input = new CodedInputStream(descriptorData);
      while (!input.IsAtEnd) {
        uint tag = (uint)input.ReadRawVarint64();
        switch (tag) {
          case 1 << 3 | 2: Name = Encoding.UTF8.GetString(input.ReadBytes()); break;
          case 4 << 3 | 2: messageTypes.Add(new MessageDescriptor(input.ReadBytes())); break;
          case 7 << 3 | 2: extensions.Add(new FieldDescriptor(input.ReadBytes())); break;
          default: input.SkipField(tag); break;
        }
      }
    }

    public string Name { get; private set; }

    public IList<MessageDescriptor> MessageTypes {
      get { return messageTypes.AsReadOnly(); }
    }

    public IList<FieldDescriptor> Extensions {
      get { return extensions.AsReadOnly(); }
    }

    public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies, InternalDescriptorAssigner descriptorAssigner) {
      FileDescriptor file = new FileDescriptor(descriptorData);
      descriptorAssigner(file);
      return file;
    }
  }
}
