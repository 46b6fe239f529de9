// Part of the stand-in for the protobuf-csharp-port runtime: marks a message property with its field
// number, so the parser knows each field's number and type (the old runtime took them from descriptors).
using System;

namespace Google.ProtocolBuffers {
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class FAttribute : Attribute {
    public FAttribute(int number) {
      Number = number;
    }

    public int Number { get; private set; }
  }
}
