// Stands in for Google.ProtocolBuffers.IMessageLite of the protobuf-csharp-port runtime.
using System.IO;

namespace Google.ProtocolBuffers {
  public interface IMessageLite {
    int SerializedSize { get; }
    void WriteTo(Stream output);
    void WriteDelimitedTo(Stream output);
    byte[] ToByteArray();
    ByteString ToByteString();
  }
}
