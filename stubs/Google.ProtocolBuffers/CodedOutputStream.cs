// Stands in for the writing half of Google.ProtocolBuffers.CodedOutputStream of the protobuf-csharp-port
// runtime: varints, tags and length-delimited fields.
using System.IO;

namespace Google.ProtocolBuffers {
  internal static class CodedOutputStream {
    internal static void WriteRawVarint(Stream output, ulong value) {
      while (value >= 0x80) {
        output.WriteByte((byte)(value | 0x80));
        value >>= 7;
      }
      output.WriteByte((byte)value);
    }

    internal static void WriteTag(Stream output, int number, int wireType) {
      WriteRawVarint(output, (uint)(number << 3 | wireType));
    }

    internal static void WriteLengthDelimited(Stream output, int number, byte[] bytes) {
      WriteTag(output, number, 2);
      WriteRawVarint(output, (ulong)bytes.Length);
      output.Write(bytes, 0, bytes.Length);
    }
  }
}
