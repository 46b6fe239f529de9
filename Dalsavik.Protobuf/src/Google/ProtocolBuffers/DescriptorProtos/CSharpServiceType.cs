#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Google.ProtocolBuffers.DescriptorProtos {
  
  /// <summary>
  /// Generated from the protobuf descriptor options; the numeric values travel on the wire and must
  /// not be renumbered.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  public enum CSharpServiceType {
    NONE = 0,
    GENERIC = 1,
    INTERFACE = 2,
    IRPCDISPATCH = 3,
  }
  
}
#endregion Designer generated code
