#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Dalsavik.Protobuf.Protocol {
  /// <summary>
  /// Umbrella of com/dalsavik/client-event.proto, which push_up.proto imports. Its only message is
  /// SessionEndedEvent, carried by the SystemPushUp extension SessionEndedPushUp; the file declares
  /// no extensions of its own.
  /// </summary>
  internal static class DalsavikEvent {
    private static pbd::FileDescriptor descriptor;

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }

    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    static DalsavikEvent() {
      // File name and the one message type; SessionEndedEvent has no fields.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "Ch9jb20vZGFsc2F2aWsvY2xpZW50LWV2ZW50LnByb3RvIhMKEVNlc3Npb25FbmRlZEV2ZW50");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        return null;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData, new pbd::FileDescriptor[] { }, assigner);
    }
  }
}

#endregion Designer generated code
