// Part of the stand-in for the protobuf-csharp-port runtime: reads the wire format (proto2: varint and
// length-delimited fields, packed or not) into a message, using the [F(n)] properties of its class.
// Length-delimited fields of unknown number are kept raw (extensions, read by GetExtension); other unknown
// fields are skipped.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Google.ProtocolBuffers {
  /// <summary>
  /// Builds one schema per message type on its first parse from the type's [F(n)] properties, where
  /// an IList&lt;T&gt; property marks a repeated field, and caches it in a static concurrent map.
  /// Unlike the runtime, fixed32 and fixed64 wire types are never read as values, and sint32 or
  /// sint64 numbers are not zigzag-decoded.
  /// </summary>
  internal sealed class MessageSchema {
    private static readonly ConcurrentDictionary<Type, MessageSchema> schemas = new ConcurrentDictionary<Type, MessageSchema>();
    private readonly Dictionary<int, Type> elementTypes = new Dictionary<int, Type>();
    private readonly Dictionary<int, Type> listTypes = new Dictionary<int, Type>();

    private MessageSchema(Type type) {
      foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
        FAttribute field = (FAttribute)Attribute.GetCustomAttribute(property, typeof(FAttribute));
        if (field == null) {
          continue;
        }
        Type propertyType = property.PropertyType;
        bool repeated = propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(IList<>);
        Type element = repeated ? propertyType.GetGenericArguments()[0] : propertyType;
        elementTypes[field.Number] = element;
        if (repeated) {
          listTypes[field.Number] = typeof(List<>).MakeGenericType(element);
        }
      }
    }

    internal static object Parse(Type type, byte[] data) {
      AbstractMessage message = (AbstractMessage)Activator.CreateInstance(type);
      MessageSchema schema = schemas.GetOrAdd(type, t => new MessageSchema(t));
      CodedInputStream input = new CodedInputStream(data);
      while (!input.IsAtEnd) {
        uint tag = (uint)input.ReadRawVarint64();
        int number = (int)(tag >> 3);
        int wireType = (int)(tag & 7);
        if (number == 0) {
          throw InvalidProtocolBufferException.Malformed();
        }
        Type element;
        if (!schema.elementTypes.TryGetValue(number, out element)) {
          if (wireType == 2) {
            message.Fields[number] = new ByteString(input.ReadBytes());
          } else {
            input.SkipField(tag);
          }
          continue;
        }
        bool scalar = !(element == typeof(string) || element == typeof(ByteString) || typeof(AbstractMessage).IsAssignableFrom(element));
        if (wireType != (scalar ? 0 : 2) && !(scalar && wireType == 2 && schema.listTypes.ContainsKey(number))) {
          input.SkipField(tag);
          continue;
        }
        Type listType;
        if (!schema.listTypes.TryGetValue(number, out listType)) {
          message.Fields[number] = ReadValue(input, element, scalar);
          continue;
        }
        object list;
        if (!message.Fields.TryGetValue(number, out list)) {
          message.Fields[number] = list = Activator.CreateInstance(listType);
        }
        if (scalar && wireType == 2) {
          CodedInputStream packed = new CodedInputStream(input.ReadBytes());
          while (!packed.IsAtEnd) {
            ((IList)list).Add(ReadValue(packed, element, true));
          }
        } else {
          ((IList)list).Add(ReadValue(input, element, scalar));
        }
      }
      return message;
    }

    private static object ReadValue(CodedInputStream input, Type element, bool scalar) {
      if (scalar) {
        ulong value = input.ReadRawVarint64();
        if (element == typeof(bool)) {
          return value != 0;
        }
        if (element == typeof(long)) {
          return (long)value;
        }
        return element.IsEnum ? Enum.ToObject(element, (int)value) : (object)(int)value;
      }
      byte[] bytes = input.ReadBytes();
      if (element == typeof(string)) {
        return Encoding.UTF8.GetString(bytes);
      }
      return element == typeof(ByteString) ? new ByteString(bytes) : Parse(element, bytes);
    }
  }
}
