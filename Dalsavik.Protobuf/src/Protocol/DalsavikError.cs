/*
 * Holds the descriptors and reflection tables for sixteen protocol buffer message types that
 * describe error replies, and builds them all once, the first time the class is touched. The
 * static constructor decodes an embedded serialized file descriptor. It passes that descriptor to
 * the protocol buffers runtime together with the two descriptors it depends on, plus a callback
 * that stores the resulting root descriptor. The callback then picks each message descriptor out
 * by its position and wraps it in a field accessor table that names the message's properties, and
 * finally returns an extension registry. The message classes read these static fields, so none of
 * them can be used until this initialization has finished.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Dalsavik.Protobuf.Protocol {
  #region Messages
  /// <summary>
  /// Static holder with no instances; every member is static and is set from the static
  /// constructor, so the first access to any of them runs the whole descriptor build.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  internal static class DalsavikError {
    #region Static variables
    /// <summary>
    /// Each message type has a descriptor and accessor table pair. Both stay null until the
    /// assigner in the static constructor fills them, and the pairs are declared in the same order
    /// as their positions 0 through 15 in the descriptor's message list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_InternalServerError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InternalServerError, global::Dalsavik.Protobuf.Protocol.InternalServerError.Builder> internal__static_InternalServerError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_TransientError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.TransientError, global::Dalsavik.Protobuf.Protocol.TransientError.Builder> internal__static_TransientError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoginFailedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoginFailedError, global::Dalsavik.Protobuf.Protocol.LoginFailedError.Builder> internal__static_LoginFailedError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BadProtocolVersionError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError, global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError.Builder> internal__static_BadProtocolVersionError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CrossInvitationError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CrossInvitationError, global::Dalsavik.Protobuf.Protocol.CrossInvitationError.Builder> internal__static_CrossInvitationError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_NotAuthorizedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.NotAuthorizedError, global::Dalsavik.Protobuf.Protocol.NotAuthorizedError.Builder> internal__static_NotAuthorizedError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_InvalidEmailError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvalidEmailError, global::Dalsavik.Protobuf.Protocol.InvalidEmailError.Builder> internal__static_InvalidEmailError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_NotFoundError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.NotFoundError, global::Dalsavik.Protobuf.Protocol.NotFoundError.Builder> internal__static_NotFoundError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AccountNotActivatedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError, global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError.Builder> internal__static_AccountNotActivatedError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MaxConferenceUserReachedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError, global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError.Builder> internal__static_MaxConferenceUserReachedError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AlreadyLoggedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError, global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError.Builder> internal__static_AlreadyLoggedError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ParsingError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ParsingError, global::Dalsavik.Protobuf.Protocol.ParsingError.Builder> internal__static_ParsingError__FieldAccessorTable;
    /// <summary>
    /// This Exception is the message class in this namespace, not System.Exception; the fully
    /// qualified name keeps the two apart.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Exception__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Exception, global::Dalsavik.Protobuf.Protocol.Exception.Builder> internal__static_Exception__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceNotFoundError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceNotFoundError, global::Dalsavik.Protobuf.Protocol.ConferenceNotFoundError.Builder> internal__static_ConferenceNotFoundError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceFinishedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceFinishedError, global::Dalsavik.Protobuf.Protocol.ConferenceFinishedError.Builder> internal__static_ConferenceFinishedError__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceNotStartedError__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceNotStartedError, global::Dalsavik.Protobuf.Protocol.ConferenceNotStartedError.Builder> internal__static_ConferenceNotStartedError__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Root descriptor for the whole embedded file; the assigner writes it once and it is read back
    /// through Descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The body is empty, so calling this leaves the registry unchanged; the assigner calls it
    /// alongside the registration methods of the two dependency files.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Reading a static property first runs the static constructor, so callers outside the class
    /// get the built descriptor or the initialization exception. Code inside the assigner sees it
    /// only after the first assignment in the callback.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Runs once per application domain, before any static member is used. If it throws, the type
    /// becomes unusable, and every later access raises TypeInitializationException.
    /// </summary>
    static DalsavikError() {
      // Decodes the embedded serialized file descriptor; a malformed string makes FromBase64String
      // throw a FormatException, which fails the whole type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
        "Ch1jb20vdm94ZWV0L2NsaWVudC1lcnJvci5wcm90bxokZ29vZ2xlL3Byb3RvYnVmL2NzaGFycF9vcHRpb25zLnByb3RvGitnb29nbGUvcHJvdG9idWYvb2JqZWN0aXZlYy1kZXNjcmlwdG9yLnByb3RvIjQKE0ludGVybmFsU2VydmVyRXJyb3ISHQoJZXhjZXB0aW9uGAEgAygLMgouRXhjZXB0aW9uIhAKDlRyYW5zaWVudEVycm9yIpkCChBMb2dpbkZhaWxlZEVycm9yEjEKBWNhdXNlGAEgASgOMiIuTG9naW5GYWlsZWRFcnJvci5Mb2dpbkZhaWxlZENhdXNlItEBChBMb2dpbkZhaWxlZENhdXNlEhkKFUFVVEhFTlRJQ0FUSU9OX0ZBSUxFRBABEhgKFEJBRF9QUk9UT0NPTF9WRVJTSU9OEAISGQoVTk9UX0FDVElWQVRFRF9BQ0NPVU5UEAMSFwoTVVNFUl9BTFJFQURZX0xPR0dFRBAEEhEKDUlOVkFMSURfVE9LRU4QBRISCg5JTlZBTElEX0RFVklDRRAGEhEKDUVYUElSRURfVE9LRU4QBxINCglURUNITklDQUwQCBILCgdUSU1FT1VUEAkiGQoXQmFkUHJvdG9jb2xWZXJzaW9uRXJyb3IiFgoUQ3Jvc3NJbnZpdGF0aW9uRXJyb3IihwIKEk5vdEF1dGhvcml6ZWRFcnJvchIPCgdtZXNzYWdlGAEgASgJEjUKBWNhdXNlGAIgASgOMiYuTm90QXV0aG9yaXplZEVycm9yLk5vdEF1dGhvcml6ZWRDYXVzZSKoAQoSTm90QXV0aG9yaXplZENhdXNlEgkKBU9USEVSEAESEQoNTElNSVRfUkVBQ0hFRBACEhIKDkFMUkVBRFlfRVhJU1RTEAMSGAoUVkFMSURBVEVEX0JZX0FOT1RIRVIQBBIjCh9GQUNFQk9PS19BQ0NPVU5UX0FMUkVBRFlfTElOS0VEEAUSIQodVk9YRUVUX0FDQ09VTlRfQUxSRUFEWV9MSU5LRUQQBiKiAQoRSW52YWxpZEVtYWlsRXJyb3ISDwoHbWVzc2FnZRgBIAEoCRIzCgVjYXVzZRgCIAEoDjIkLkludmFsaWRFbWFpbEVycm9yLkludmFsaWRFbWFpbENhdXNlIkcKEUludmFsaWRFbWFpbENhdXNlEgkKBU9USEVSEAESDgoKQkFEX0ZPUk1BVBACEgoKBkJBRF9NWBADEgsKB0lOVkFMSUQQBCIgCg1Ob3RGb3VuZEVycm9yEg8KB21lc3NhZ2UYASABKAkiKwoYQWNjb3VudE5vdEFjdGl2YXRlZEVycm9yEg8KB21lc3NhZ2UYASABKAkiOAodTWF4Q29uZmVyZW5jZVVzZXJSZWFjaGVkRXJyb3ISFwoPYXZhaWxhYmxlX3Nsb3RzGAEgASgFIhQKEkFscmVhZHlMb2dnZWRFcnJvciLLAQoMUGFyc2luZ0Vycm9yEg8KB21lc3NhZ2UYASABKAkSKQoFY2F1c2UYAiABKA4yGi5QYXJzaW5nRXJyb3IuUGFyc2luZ0NhdXNlIn8KDFBhcnNpbmdDYXVzZRIJCgVPVEhFUhABEhgKFElOVkFMSURfQ09VTlRSWV9DT0RFEAISEAoMTk9UX0FfTlVNQkVSEAMSFwoTVE9PX1NIT1JUX0FGVEVSX0lERBAEEhEKDVRPT19TSE9SVF9OU04QBRIMCghUT09fTE9ORxAGIjEKCUV4Y2VwdGlvbhIPCgdtZXNzYWdlGAEgASgJEhMKC3N0YWNrX3RyYWNlGAIgAygJIioKF0NvbmZlcmVuY2VOb3RGb3VuZEVycm9yEg8KB21lc3NhZ2UYASABKAkiKgoXQ29uZmVyZW5jZUZpbmlzaGVkRXJyb3ISDwoHbWVzc2FnZRgBIAEoCSIsChlDb25mZXJlbmNlTm90U3RhcnRlZEVycm9yEg8KB21lc3NhZ2UYASABKAlCUwoTY29tLnZveGVldC5wcm90b2NvbEILVm94ZWV0RXJyb3LCPicKGFZveGVldC5Qcm90b2J1Zi5Qcm90b2NvbBILVm94ZWV0RXJyb3LSPgQSAlZN");
      // The runtime invokes this callback once it has parsed and linked the descriptor; it
      // receives the root descriptor and returns the extension registry used for the file's
      // options.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first: the Descriptor property reads this field, so the MessageTypes lookups
        // below would dereference null if this line moved later.
        descriptor = root;
        // Indexes are positions in the file's message list; if a message were inserted or
        // reordered in the serialized data, every index after it would bind the wrong descriptor
        // to the wrong class.
        internal__static_InternalServerError__Descriptor = Descriptor.MessageTypes[0];
        // The library pairs the names in the string array by position with the descriptor's
        // fields, so the array's length and order must match the message's field list; here one
        // name covers the single field.
        internal__static_InternalServerError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InternalServerError, global::Dalsavik.Protobuf.Protocol.InternalServerError.Builder>(internal__static_InternalServerError__Descriptor,
                new string[] { "Exception", });
        internal__static_TransientError__Descriptor = Descriptor.MessageTypes[1];
        // An empty name array fits a message with no fields, so the table holds no accessors; the
        // same holds for the other empty arrays below.
        internal__static_TransientError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.TransientError, global::Dalsavik.Protobuf.Protocol.TransientError.Builder>(internal__static_TransientError__Descriptor,
                new string[] { });
        // The generic arguments tie the table to the message class and its Builder, and the named
        // entries are looked up as properties on those types; renaming a property without changing
        // this string breaks reflective access to that field.
        internal__static_LoginFailedError__Descriptor = Descriptor.MessageTypes[2];
        internal__static_LoginFailedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoginFailedError, global::Dalsavik.Protobuf.Protocol.LoginFailedError.Builder>(internal__static_LoginFailedError__Descriptor,
                new string[] { "Cause", });
        internal__static_BadProtocolVersionError__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BadProtocolVersionError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError, global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError.Builder>(internal__static_BadProtocolVersionError__Descriptor,
                new string[] { });
        internal__static_CrossInvitationError__Descriptor = Descriptor.MessageTypes[4];
        internal__static_CrossInvitationError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CrossInvitationError, global::Dalsavik.Protobuf.Protocol.CrossInvitationError.Builder>(internal__static_CrossInvitationError__Descriptor,
                new string[] { });
        // Two names, paired in order with the message's first and second fields; swapping them
        // would route each reflective read or write to the other property.
        internal__static_NotAuthorizedError__Descriptor = Descriptor.MessageTypes[5];
        internal__static_NotAuthorizedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.NotAuthorizedError, global::Dalsavik.Protobuf.Protocol.NotAuthorizedError.Builder>(internal__static_NotAuthorizedError__Descriptor,
                new string[] { "Message", "Cause", });
        internal__static_InvalidEmailError__Descriptor = Descriptor.MessageTypes[6];
        internal__static_InvalidEmailError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvalidEmailError, global::Dalsavik.Protobuf.Protocol.InvalidEmailError.Builder>(internal__static_InvalidEmailError__Descriptor,
                new string[] { "Message", "Cause", });
        internal__static_NotFoundError__Descriptor = Descriptor.MessageTypes[7];
        internal__static_NotFoundError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.NotFoundError, global::Dalsavik.Protobuf.Protocol.NotFoundError.Builder>(internal__static_NotFoundError__Descriptor,
                new string[] { "Message", });
        internal__static_AccountNotActivatedError__Descriptor = Descriptor.MessageTypes[8];
        internal__static_AccountNotActivatedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError, global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError.Builder>(internal__static_AccountNotActivatedError__Descriptor,
                new string[] { "Message", });
        internal__static_MaxConferenceUserReachedError__Descriptor = Descriptor.MessageTypes[9];
        internal__static_MaxConferenceUserReachedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError, global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError.Builder>(internal__static_MaxConferenceUserReachedError__Descriptor,
                new string[] { "AvailableSlots", });
        internal__static_AlreadyLoggedError__Descriptor = Descriptor.MessageTypes[10];
        internal__static_AlreadyLoggedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError, global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError.Builder>(internal__static_AlreadyLoggedError__Descriptor,
                new string[] { });
        internal__static_ParsingError__Descriptor = Descriptor.MessageTypes[11];
        internal__static_ParsingError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ParsingError, global::Dalsavik.Protobuf.Protocol.ParsingError.Builder>(internal__static_ParsingError__Descriptor,
                new string[] { "Message", "Cause", });
        // Same two-name pairing as above, applied to the namespace's own Exception message class.
        internal__static_Exception__Descriptor = Descriptor.MessageTypes[12];
        internal__static_Exception__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Exception, global::Dalsavik.Protobuf.Protocol.Exception.Builder>(internal__static_Exception__Descriptor,
                new string[] { "Message", "StackTrace", });
        internal__static_ConferenceNotFoundError__Descriptor = Descriptor.MessageTypes[13];
        internal__static_ConferenceNotFoundError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceNotFoundError, global::Dalsavik.Protobuf.Protocol.ConferenceNotFoundError.Builder>(internal__static_ConferenceNotFoundError__Descriptor,
                new string[] { "Message", });
        internal__static_ConferenceFinishedError__Descriptor = Descriptor.MessageTypes[14];
        internal__static_ConferenceFinishedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceFinishedError, global::Dalsavik.Protobuf.Protocol.ConferenceFinishedError.Builder>(internal__static_ConferenceFinishedError__Descriptor,
                new string[] { "Message", });
        // Last entry, at index 15; if the decoded file held fewer than sixteen messages, this
        // lookup would throw and fail type initialization.
        internal__static_ConferenceNotStartedError__Descriptor = Descriptor.MessageTypes[15];
        internal__static_ConferenceNotStartedError__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceNotStartedError, global::Dalsavik.Protobuf.Protocol.ConferenceNotStartedError.Builder>(internal__static_ConferenceNotStartedError__Descriptor,
                new string[] { "Message", });
        // A fresh registry is created inside the callback, so the registry returned for this file
        // is its own instance.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Adds this file's own extensions first; as the method body is empty, the registry's
        // contents come only from the two calls that follow.
        RegisterAllExtensions(registry);
        // Registers the extensions from the two files passed as dependencies below, so the runtime
        // can recognise option extensions from those files when it reads this file's options.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        global::google.protobuf.Objectivecdescriptor.RegisterAllExtensions(registry);
        return registry;
      };
      // Parses the bytes, resolves them against the two dependency descriptors in the order given,
      // then calls the assigner. The dependency descriptors are read through their own static
      // properties, so those classes run their static initialization before this call proceeds.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          	global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, 
          	global::google.protobuf.Objectivecdescriptor.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
