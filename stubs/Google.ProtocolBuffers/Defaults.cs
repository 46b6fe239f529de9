// Part of the stand-in for the protobuf-csharp-port runtime: the value an unset field reads as
// ("" for strings, ByteString.Empty, the lowest enum value, the message's default instance).
using System;
using System.Reflection;

namespace Google.ProtocolBuffers {
  internal static class Defaults<T> {
    internal static readonly T Value = (T)Of(typeof(T));

    private static object Of(Type type) {
      if (type == typeof(string)) {
        return "";
      }
      if (type == typeof(ByteString)) {
        return ByteString.Empty;
      }
      if (type.IsEnum) {
        Array values = Enum.GetValues(type);
        return values.Length > 0 ? values.GetValue(0) : Activator.CreateInstance(type);
      }
      if (typeof(AbstractMessage).IsAssignableFrom(type)) {
        return type.GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null, null);
      }
      return type.IsValueType ? Activator.CreateInstance(type) : null;
    }
  }
}
