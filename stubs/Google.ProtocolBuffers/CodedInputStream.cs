// Stands in for Google.ProtocolBuffers.CodedInputStream of the protobuf-csharp-port runtime: the static
// ReadRawVarint32(Stream) callers use for framing, and the reader the message parser runs on.
using System;
using System.IO;

namespace Google.ProtocolBuffers {
  public sealed class CodedInputStream {
    private readonly byte[] buffer;
    private int position;

    internal CodedInputStream(byte[] buffer) {
      this.buffer = buffer;
    }

    internal bool IsAtEnd {
      get { return position >= buffer.Length; }
    }

    /// <summary>
    /// Reads a varint32 length prefix from the stream; throws at the end of the stream.
    /// </summary>
    public static uint ReadRawVarint32(Stream input) {
      uint result = 0;
      for (int i = 0; i < 10; i++) {
        int b = input.ReadByte();
        if (b == -1) {
          throw InvalidProtocolBufferException.TruncatedMessage();
        }
        if (i < 5) {
          result |= (uint)(b & 0x7F) << (7 * i);
        }
        if ((b & 0x80) == 0) {
          return result;
        }
      }
      throw InvalidProtocolBufferException.Malformed();
    }

    internal ulong ReadRawVarint64() {
      ulong result = 0;
      for (int shift = 0; shift < 64; shift += 7) {
        if (IsAtEnd) {
          throw InvalidProtocolBufferException.TruncatedMessage();
        }
        byte b = buffer[position++];
        result |= (ulong)(b & 0x7F) << shift;
        if (b < 0x80) {
          return result;
        }
      }
      throw InvalidProtocolBufferException.Malformed();
    }

    internal byte[] ReadBytes() {
      ulong length = ReadRawVarint64();
      if (length > (ulong)(buffer.Length - position)) {
        throw InvalidProtocolBufferException.TruncatedMessage();
      }
      byte[] result = new byte[length];
      Buffer.BlockCopy(buffer, position, result, 0, result.Length);
      position += result.Length;
      return result;
    }

    internal void SkipField(uint tag) {
      switch (tag & 7) {
        case 0: ReadRawVarint64(); break;
        case 1: SkipRaw(8); break;
        case 2: ReadBytes(); break;
        case 5: SkipRaw(4); break;
        // Wire types 3 and 4 (groups), 6 and 7 all throw Malformed in this stub; the
        // protobuf-csharp-port runtime skips a whole group on a start-group tag and ends the group
        // on an end-group tag instead of throwing.
        default: throw InvalidProtocolBufferException.Malformed();
      }
    }

    private void SkipRaw(int count) {
      if (count > buffer.Length - position) {
        throw InvalidProtocolBufferException.TruncatedMessage();
      }
      position += count;
    }
  }
}
