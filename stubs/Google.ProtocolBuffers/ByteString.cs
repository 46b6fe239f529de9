// Stands in for Google.ProtocolBuffers.ByteString of the protobuf-csharp-port runtime: immutable bytes.
using System;

namespace Google.ProtocolBuffers {
  public sealed class ByteString : IEquatable<ByteString> {
    private static readonly ByteString empty = new ByteString(new byte[0]);
    internal readonly byte[] bytes;

    internal ByteString(byte[] bytes) {
      this.bytes = bytes;
    }

    public static ByteString Empty {
      get { return empty; }
    }

    public int Length {
      get { return bytes.Length; }
    }

    public bool IsEmpty {
      get { return bytes.Length == 0; }
    }

    public static ByteString CopyFrom(byte[] bytes) {
      return new ByteString((byte[])bytes.Clone());
    }

    public byte[] ToByteArray() {
      return (byte[])bytes.Clone();
    }

    /// <summary>
    /// This stub has no == operator, so == compares references, unlike the library.
    /// </summary>
    public bool Equals(ByteString other) {
      if (ReferenceEquals(other, null) || other.bytes.Length != bytes.Length) {
        return false;
      }
      for (int i = 0; i < bytes.Length; i++) {
        if (bytes[i] != other.bytes[i]) {
          return false;
        }
      }
      return true;
    }

    public override bool Equals(object obj) {
      return Equals(obj as ByteString);
    }

    public override int GetHashCode() {
      int hash = 23;
      foreach (byte b in bytes) {
        hash = hash * 31 + b;
      }
      return hash;
    }
  }
}
