// Stands in for Google.ProtocolBuffers.GeneratedMessage<TMessage, TBuilder> of the protobuf-csharp-port
// runtime: the statics every message class has (DefaultInstance, CreateBuilder, ParseFrom).
using System.IO;

namespace Google.ProtocolBuffers {
  public abstract class GeneratedMessage<TMessage, TBuilder> : AbstractMessage
      where TMessage : GeneratedMessage<TMessage, TBuilder>, new()
      where TBuilder : GeneratedBuilder<TMessage, TBuilder>, new() {
    private static readonly TMessage defaultInstance = new TMessage();

    public static TMessage DefaultInstance {
      get { return defaultInstance; }
    }

    public static TBuilder CreateBuilder() {
      return new TBuilder();
    }

    public static TMessage ParseFrom(byte[] data) {
      return (TMessage)MessageSchema.Parse(typeof(TMessage), data);
    }

    /// <summary>
    /// Extensions are kept raw and parsed when read, so the registry is not consulted.
    /// </summary>
    public static TMessage ParseFrom(byte[] data, ExtensionRegistry extensionRegistry) {
      return ParseFrom(data);
    }

    public static TMessage ParseFrom(ByteString data) {
      return ParseFrom(data.bytes);
    }

    public static TMessage ParseDelimitedFrom(Stream input) {
      byte[] data = new byte[CodedInputStream.ReadRawVarint32(input)];
      for (int read = 0, count; read < data.Length; read += count) {
        if ((count = input.Read(data, read, data.Length - read)) <= 0) {
          throw InvalidProtocolBufferException.TruncatedMessage();
        }
      }
      return ParseFrom(data);
    }
  }
}
