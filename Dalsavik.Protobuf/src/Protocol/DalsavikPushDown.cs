#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Dalsavik.Protobuf.Protocol {
  /// <summary>
  /// Umbrella of com/dalsavik/push_down.proto: the notices the client pushes to the server, each an
  /// extension of PushDown (range 30000 to 39999). The descriptor bytes are not in the tree, so the
  /// handles are made from the field-number constants below, which client and server share.
  /// </summary>
  internal static class DalsavikPushDown {
    public const int KeepAlivePushDownFieldNumber = 30000;
    public const int ConferenceJoinedPushDownFieldNumber = 30001;
    public const int ConferenceDeclinedPushDownFieldNumber = 30002;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.KeepAlivePushDown> KeepAlivePushDown;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedPushDown> ConferenceJoinedPushDown;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceDeclinedPushDown> ConferenceDeclinedPushDown;

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(KeepAlivePushDown);
      registry.Add(ConferenceJoinedPushDown);
      registry.Add(ConferenceDeclinedPushDown);
    }

    static DalsavikPushDown() {
      KeepAlivePushDown = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.KeepAlivePushDown>.CreateInstance(new pbd::FieldDescriptor(KeepAlivePushDownFieldNumber));
      ConferenceJoinedPushDown = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedPushDown>.CreateInstance(new pbd::FieldDescriptor(ConferenceJoinedPushDownFieldNumber));
      ConferenceDeclinedPushDown = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceDeclinedPushDown>.CreateInstance(new pbd::FieldDescriptor(ConferenceDeclinedPushDownFieldNumber));
    }
  }
}

#endregion Designer generated code
