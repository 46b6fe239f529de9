// Stands in for the message base of the protobuf-csharp-port runtime. A message keeps its set fields by
// field number (extensions too); an unset field reads as its default. Messages are immutable once built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Google.ProtocolBuffers.Collections;

namespace Google.ProtocolBuffers {
  public abstract class AbstractMessage : IMessageLite {
    internal readonly SortedDictionary<int, object> Fields = new SortedDictionary<int, object>();

    protected T Get<T>(int number) {
      object value;
      return Fields.TryGetValue(number, out value) ? (T)value : Defaults<T>.Value;
    }

    protected bool Has(int number) {
      return Fields.ContainsKey(number);
    }

    protected IList<T> GetList<T>(int number) {
      object value;
      return Fields.TryGetValue(number, out value) ? Lists.AsReadOnly((IList<T>)value) : Lists.Empty<T>();
    }

    public bool HasExtension<TExtension>(GeneratedExtensionBase<TExtension> extension) {
      return Fields.ContainsKey(extension.Number);
    }

    /// <summary>
    /// Extensions arrive as raw bytes under their field number and are parsed here, on demand.
    /// </summary>
    public TExtension GetExtension<TExtension>(GeneratedExtensionBase<TExtension> extension) {
      object value;
      if (!Fields.TryGetValue(extension.Number, out value)) {
        return Defaults<TExtension>.Value;
      }
      ByteString raw = value as ByteString;
      return raw != null ? (TExtension)MessageSchema.Parse(typeof(TExtension), raw.bytes) : (TExtension)value;
    }

    public int SerializedSize {
      get { return ToByteArray().Length; }
    }

    public byte[] ToByteArray() {
      MemoryStream output = new MemoryStream();
      foreach (KeyValuePair<int, object> field in Fields) {
        WriteField(output, field.Key, field.Value);
      }
      return output.ToArray();
    }

    public ByteString ToByteString() {
      return new ByteString(ToByteArray());
    }

    public void WriteTo(Stream output) {
      byte[] bytes = ToByteArray();
      output.Write(bytes, 0, bytes.Length);
    }

    public void WriteDelimitedTo(Stream output) {
      byte[] bytes = ToByteArray();
      CodedOutputStream.WriteRawVarint(output, (ulong)bytes.Length);
      output.Write(bytes, 0, bytes.Length);
    }

    private static void WriteField(Stream output, int number, object value) {
      IList list = value as IList;
      if (list != null) {
        foreach (object item in list) {
          WriteField(output, number, item);
        }
      } else if (value is string) {
        CodedOutputStream.WriteLengthDelimited(output, number, Encoding.UTF8.GetBytes((string)value));
      } else if (value is ByteString) {
        CodedOutputStream.WriteLengthDelimited(output, number, ((ByteString)value).bytes);
      } else if (value is AbstractMessage) {
        CodedOutputStream.WriteLengthDelimited(output, number, ((AbstractMessage)value).ToByteArray());
      } else {
        // Any value that is not a list, string, bytes or message goes out as a varint: a double or
        // float is rounded to an integer, and a ulong above long.MaxValue throws
        // OverflowException. The protobuf-csharp-port runtime writes double, float, fixed and
        // sfixed fields with their fixed-size wire types and zigzag-encodes sint fields.
        CodedOutputStream.WriteTag(output, number, 0);
        CodedOutputStream.WriteRawVarint(output, value is bool ? ((bool)value ? 1UL : 0UL) : (ulong)Convert.ToInt64(value));
      }
    }
  }
}
