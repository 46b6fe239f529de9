// Stands in for Google.ProtocolBuffers.InvalidProtocolBufferException of the protobuf-csharp-port runtime.
using System.IO;

namespace Google.ProtocolBuffers {
  /// <summary>
  /// An IOException built only inside this assembly, with one fixed message per failure kind.
  /// </summary>
  public sealed class InvalidProtocolBufferException : IOException {
    internal InvalidProtocolBufferException(string message) : base(message) {
    }

    internal static InvalidProtocolBufferException TruncatedMessage() {
      return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
    }

    internal static InvalidProtocolBufferException Malformed() {
      return new InvalidProtocolBufferException("Protocol message was malformed (bad varint, tag or wire type).");
    }
  }
}
