/*
 * Builds the protocol buffer file descriptor for a set of client messages from embedded serialized
 * data, and publishes one message descriptor and one field accessor table per message type as
 * static fields. Everything happens once, in the static constructor: the Base64 text is decoded to
 * bytes and handed to the protocol buffers library together with the descriptors of the two files
 * it depends on. The library builds the file descriptor and passes it to a callback, which stores
 * it and then fills every static field by looking up message types by position. The callback also
 * returns an extension registry holding the dependencies' extensions. Because C# runs an explicit
 * static constructor before any static member of the class is touched, readers of these fields
 * always see them filled unless initialization failed.
 */
using System;
using System.Diagnostics;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;


namespace Dalsavik.Protobuf.Protocol
{
    /// <summary>
    /// Static holder that the message classes' descriptors and reflective accessors are read from.
    /// DebuggerNonUserCode makes debuggers treat the members as external code, so stepping passes
    /// over them by default. With an explicit static constructor the class does not get
    /// beforefieldinit, so the first access to any field or to Descriptor runs the constructor to
    /// completion first. If that constructor throws, every later access raises
    /// TypeInitializationException for the rest of the application domain.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal static class DalsavikClientCommon
    {
        /// <summary>
        /// Descriptor for the message at index 0 of the file's message list. Like every field in
        /// this block, it stays null until the static constructor's assigner runs, and nothing else
        /// assigns it afterwards. Each descriptor field is paired with the accessor table declared
        /// on the next line for the same message type.
        /// </summary>
        internal static MessageDescriptor internal__static_ClientMessageDown__Descriptor;
        /// <summary>
        /// Reflective accessor table for ClientMessageDown and its builder. It maps each field of
        /// the descriptor above to the properties named Request, PushDown and ProtocolVersion, so
        /// code that works from field descriptors can read and set values without knowing the
        /// concrete class.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ClientMessageDown, global::Dalsavik.Protobuf.Protocol.ClientMessageDown.Builder> internal__static_ClientMessageDown__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Request__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Request, global::Dalsavik.Protobuf.Protocol.Request.Builder> internal__static_Request__FieldAccessorTable;
        /// <summary>
        /// Descriptor for PushDown, taken from index 2. Its accessor table below is built with an
        /// empty name array, which matches a message that declares no fields of its own.
        /// </summary>
        internal static MessageDescriptor internal__static_PushDown__Descriptor;
        /// <summary>
        /// Accessor table for PushDown. With zero names it holds no field accessors, so any lookup
        /// by field descriptor has nothing to find.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PushDown, global::Dalsavik.Protobuf.Protocol.PushDown.Builder> internal__static_PushDown__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ClientMessageUp__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ClientMessageUp, global::Dalsavik.Protobuf.Protocol.ClientMessageUp.Builder> internal__static_ClientMessageUp__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Response__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Response, global::Dalsavik.Protobuf.Protocol.Response.Builder> internal__static_Response__FieldAccessorTable;
        /// <summary>
        /// Descriptor for PushUp at index 5; like PushDown, its accessor table is built from an
        /// empty name array.
        /// </summary>
        internal static MessageDescriptor internal__static_PushUp__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PushUp, global::Dalsavik.Protobuf.Protocol.PushUp.Builder> internal__static_PushUp__FieldAccessorTable;
        internal static MessageDescriptor internal__static_BadgeCounter__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadgeCounter, global::Dalsavik.Protobuf.Protocol.BadgeCounter.Builder> internal__static_BadgeCounter__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Group__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Group, global::Dalsavik.Protobuf.Protocol.Group.Builder> internal__static_Group__FieldAccessorTable;
        internal static MessageDescriptor internal__static_GroupId__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GroupId, global::Dalsavik.Protobuf.Protocol.GroupId.Builder> internal__static_GroupId__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Invitation__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Invitation, global::Dalsavik.Protobuf.Protocol.Invitation.Builder> internal__static_Invitation__FieldAccessorTable;
        internal static MessageDescriptor internal__static_SocialNetworkInvitation__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitation, global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitation.Builder> internal__static_SocialNetworkInvitation__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ContactProfile__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactProfile, global::Dalsavik.Protobuf.Protocol.ContactProfile.Builder> internal__static_ContactProfile__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Profile__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Profile, global::Dalsavik.Protobuf.Protocol.Profile.Builder> internal__static_Profile__FieldAccessorTable;
        /// <summary>
        /// Descriptor for Email, taken from index 13 of the message list.
        /// </summary>
        internal static MessageDescriptor internal__static_Email__Descriptor;
        /// <summary>
        /// Accessor table for Email. Its first name is Email_ rather than Email, because C# forbids
        /// a member with the same name as its enclosing type, so the property for the email field
        /// carries the trailing underscore and the table must use that same spelling.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Email, global::Dalsavik.Protobuf.Protocol.Email.Builder> internal__static_Email__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Phone__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Phone, global::Dalsavik.Protobuf.Protocol.Phone.Builder> internal__static_Phone__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ShortProfile__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ShortProfile, global::Dalsavik.Protobuf.Protocol.ShortProfile.Builder> internal__static_ShortProfile__FieldAccessorTable;
        /// <summary>
        /// Descriptor for ExternalContact at index 16. Its table uses the names PhoneNumber, Email,
        /// NickName, Id and Guid; the property named Email is allowed here because the enclosing
        /// type is ExternalContact, not Email.
        /// </summary>
        internal static MessageDescriptor internal__static_ExternalContact__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContact, global::Dalsavik.Protobuf.Protocol.ExternalContact.Builder> internal__static_ExternalContact__FieldAccessorTable;
        internal static MessageDescriptor internal__static_InvitationEmailInfo__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationEmailInfo, global::Dalsavik.Protobuf.Protocol.InvitationEmailInfo.Builder> internal__static_InvitationEmailInfo__FieldAccessorTable;
        internal static MessageDescriptor internal__static_InvitationSmsInfo__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationSmsInfo, global::Dalsavik.Protobuf.Protocol.InvitationSmsInfo.Builder> internal__static_InvitationSmsInfo__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ContactMatched__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactMatched, global::Dalsavik.Protobuf.Protocol.ContactMatched.Builder> internal__static_ContactMatched__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ExternalContactRequestedEvent__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContactRequestedEvent, global::Dalsavik.Protobuf.Protocol.ExternalContactRequestedEvent.Builder> internal__static_ExternalContactRequestedEvent__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ScheduledMeetParticipant__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledMeetParticipant, global::Dalsavik.Protobuf.Protocol.ScheduledMeetParticipant.Builder> internal__static_ScheduledMeetParticipant__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ScheduledConferenceActivity__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivity, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivity.Builder> internal__static_ScheduledConferenceActivity__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ConferenceInfo__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceInfo, global::Dalsavik.Protobuf.Protocol.ConferenceInfo.Builder> internal__static_ConferenceInfo__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Node__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Node, global::Dalsavik.Protobuf.Protocol.Node.Builder> internal__static_Node__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ConferenceSessionDescription__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceSessionDescription, global::Dalsavik.Protobuf.Protocol.ConferenceSessionDescription.Builder> internal__static_ConferenceSessionDescription__FieldAccessorTable;
        internal static MessageDescriptor internal__static_ConferenceSessionCandidate__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceSessionCandidate, global::Dalsavik.Protobuf.Protocol.ConferenceSessionCandidate.Builder> internal__static_ConferenceSessionCandidate__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Event__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Event, global::Dalsavik.Protobuf.Protocol.Event.Builder> internal__static_Event__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Meeting__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Meeting, global::Dalsavik.Protobuf.Protocol.Meeting.Builder> internal__static_Meeting__FieldAccessorTable;
        internal static MessageDescriptor internal__static_MeetingEvent__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingEvent, global::Dalsavik.Protobuf.Protocol.MeetingEvent.Builder> internal__static_MeetingEvent__FieldAccessorTable;
        internal static MessageDescriptor internal__static_Param__Descriptor;
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Param, global::Dalsavik.Protobuf.Protocol.Param.Builder> internal__static_Param__FieldAccessorTable;
        /// <summary>
        /// Descriptor for Favorite, the last entry, at index 31. The file therefore exposes 32
        /// message types, indices 0 through 31.
        /// </summary>
        internal static MessageDescriptor internal__static_Favorite__Descriptor;
        /// <summary>
        /// Accessor table for Favorite with the names Type, FavoriteId and Ids. It is the last
        /// field the assigner sets before it builds the extension registry.
        /// </summary>
        internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Favorite, global::Dalsavik.Protobuf.Protocol.Favorite.Builder> internal__static_Favorite__FieldAccessorTable;

        #region Extension registration
        /// <summary>
        /// Has an empty body, so calling it leaves the registry unchanged. The assigner still calls
        /// it first, before the two dependency files register their extensions into the same
        /// registry.
        /// </summary>
        public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
        }
        #endregion
        #region Static variables
        /// <summary>
        /// Backing field for the built file descriptor. It is written exactly once, as the first
        /// step of the assigner callback, and is null before that.
        /// </summary>
        private static pbd::FileDescriptor descriptor;

        /// <summary>
        /// Read-only access to the file descriptor. The assigner reads message types through this
        /// property, so it only works after the backing field has been set.
        /// </summary>
        public static pbd::FileDescriptor Descriptor {
            // Returns the backing field unchanged. No null check is needed here because the static
            // constructor has already run by the time any caller reaches this getter.
            get { return descriptor; }
        }
        #endregion
        #region Descriptor construction
        /// <summary>
        /// Runs once per application domain, before first use of any static member. Its work falls
        /// into three steps: decode the embedded bytes, define the callback that receives the built
        /// descriptor, then ask the library to build the descriptor and invoke that callback. A
        /// failure at any step, such as malformed Base64 or a descriptor the library rejects,
        /// surfaces to callers as TypeInitializationException.
        /// </summary>
        static DalsavikClientCommon() {
            // Convert.FromBase64String throws FormatException if the text is not valid Base64. In
            // that case the constructor ends before the assigner is created, and every static
            // field stays null.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                  "Ch5jb20vdm94ZWV0L2NsaWVudC1jb21tb24ucHJvdG8aJGdvb2dsZS9wcm90b2J1Zi9jc2hhcnBfb3B0aW9ucy5wcm90bxorZ29vZ2xlL3Byb3RvYnVmL29iamVjdGl2ZWMtZGVzY3JpcHRvci5wcm90byJmChFDbGllbnRNZXNzYWdlRG93bhIZCgdyZXF1ZXN0GAEgASgLMgguUmVxdWVzdBIcCglwdXNoX2Rvd24YAiABKAsyCS5QdXNoRG93bhIYChBwcm90b2NvbF92ZXJzaW9uGAMgASgJIiYKB1JlcXVlc3QSEgoKbWVzc2FnZV9pZBgBIAEoBSoHCJBOEKCcASIUCghQdXNoRG93bioICLDqARDAuAIiSAoPQ2xpZW50TWVzc2FnZVVwEhsKCHJlc3BvbnNlGAEgASgLMgkuUmVzcG9uc2USGAoHcHVzaF91cBgCIAEoCzIHLlB1c2hVcCIoCghSZXNwb25zZRISCgptZXNzYWdlX2lkGAEgASgFKggIoJwBELDqASISCgZQdXNoVXAqCAjAuAIQ0IYDIk0KDEJhZGdlQ291bnRlchItChJiYWRnZV9jb3VudGVyX3R5cGUYASABKA4yES5CYWRnZUNvdW50ZXJUeXBlEg4KBm51bWJlchgCIAEoBSI3CgVHcm91cBIaCghncm91cF9pZBgBIAEoCzIILkdyb3VwSWQSEgoKZ3JvdXBfbmFtZRgCIAEoCSIvCgdHcm91cElkEgoKAmlkGAEgASgMEhgKBHR5cGUYAiABKA4yCi5Hcm91cFR5cGUiRgoKSW52aXRhdGlvbhIbCgR1c2VyGAEgASgLMg0uU2hvcnRQcm9maWxlEhsKE2NvdW50ZG93bl90aW1lc3RhbXAYAiABKAMiUQoXU29jaWFsTmV0d29ya0ludml0YXRpb24SDwoHdXNlcl9pZBgBIAEoCRISCgpmaXJzdF9uYW1lGAIgASgJEhEKCWxhc3RfbmFtZRgDIAEoCSJ1Cg5Db250YWN0UHJvZmlsZRIPCgd1c2VyX2lkGAEgASgMEg0KBWxvZ2luGAIgASgJEigKD3ByZXNlbmNlX3N0YXR1cxgDIAEoDjIPLlByZXNlbmNlU3RhdHVzEhkKB3Byb2ZpbGUYBCABKAsyCC5Qcm9maWxlIs0CCgdQcm9maWxlEg8KB3ZlcnNpb24YASABKAMSEAoIbmlja25hbWUYAiABKAkSEQoJZmlyc3RuYW1lGAMgASgJEhAKCGxhc3RuYW1lGAQgASgJEhAKCHBob3RvX2lkGAUgASgMEg4KBnN0YXR1cxgGIAEoCRIPCgdjb3VudHJ5GAcgASgJEgwKBGNpdHkYCCABKAkSDwoHY29tcGFueRgJIAEoCRIRCglqb2JfdGl0bGUYCiABKAkSFQoNY2l0eV9lZGl0YWJsZRgLIAEoCBIYChBjb3VudHJ5X2VkaXRhYmxlGAwgASgIEhgKEGNvbXBhbnlfZWRpdGFibGUYDSABKAgSGgoSam9iX3RpdGxlX2VkaXRhYmxlGA4gASgIEhYKBmVtYWlscxgPIAMoCzIGLkVtYWlsEhYKBnBob25lcxgQIAMoCzIGLlBob25lIj0KBUVtYWlsEg0KBWVtYWlsGAEgASgJEhEKCXZhbGlkYXRlZBgCIAEoCBISCgppc19kZWZhdWx0GAMgASgIInYKBVBob25lEhgKEHJhd19waG9uZV9udW1iZXIYASABKAkSGQoRZTE2NF9waG9uZV9udW1iZXIYAiABKAkSEQoJdmFsaWRhdGVkGAMgASgIEhIKCmlzX2RlZmF1bHQYBCABKAgSEQoJdmFsaWRhYmxlGAUgASgIIpcBCgxTaG9ydFByb2ZpbGUSDwoHdXNlcl9pZBgBIAEoDBIQCghuaWNrbmFtZRgCIAEoCRIRCglmaXJzdG5hbWUYAyABKAkSEAoIbGFzdG5hbWUYBCABKAkSEAoIcGhvdG9faWQYBSABKAwSLQoSc2hvcnRfcHJvZmlsZV90eXBlGAYgASgOMhEuU2hvcnRQcm9maWxlVHlwZSJjCg9FeHRlcm5hbENvbnRhY3QSFAoMcGhvbmVfbnVtYmVyGAEgAygJEg0KBWVtYWlsGAIgAygJEhEKCW5pY2tfbmFtZRgDIAEoCRIKCgJpZBgEIAEoCRIMCgRndWlkGAUgASgMIkMKE0ludml0YXRpb25FbWFpbEluZm8SCgoCaWQYASABKAkSEQoJbmlja19uYW1lGAIgASgJEg0KBWVtYWlsGAMgASgJIkgKEUludml0YXRpb25TbXNJbmZvEgoKAmlkGAEgASgJEhEKCW5pY2tfbmFtZRgCIAEoCRIUCgxwaG9uZV9udW1iZXIYAyABKAkibwoOQ29udGFjdE1hdGNoZWQSJAoNc2hvcnRfcHJvZmlsZRgBIAEoCzINLlNob3J0UHJvZmlsZRIaChJpc19hbHJlYWR5X2NvbnRhY3QYAiABKAgSGwoTZXh0ZXJuYWxfY29udGFjdF9pZBgDIAEoCSJhCh1FeHRlcm5hbENvbnRhY3RSZXF1ZXN0ZWRFdmVudBIUCgx1dGNUaW1lc3RhbXAYASABKAMSKgoQZXh0ZXJuYWxfY29udGFjdBgCIAEoCzIQLkV4dGVybmFsQ29udGFjdCJ5ChhTY2hlZHVsZWRNZWV0UGFydGljaXBhbnQSDAoEbWFpbBgBIAEoCRIeCgdwcm9maWxlGAIgASgLMg0uU2hvcnRQcm9maWxlEi8KBnN0YXR1cxgDIAEoDjIfLlNjaGVkdWxlZE1lZXRQYXJ0aWNpcGFudFN0YXR1cyL8AQobU2NoZWR1bGVkQ29uZmVyZW5jZUFjdGl2aXR5Eg8KB21lZXRfaWQYASABKAkSKAoPY29uZmVyZW5jZV9pbmZvGAIgASgLMg8uQ29uZmVyZW5jZUluZm8SIQoZbmV4dF9vY2N1cnJlbmNlX3RpbWVzdGFtcBgDIAEoAxIvCgxwYXJ0aWNpcGFudHMYBCADKAsyGS5TY2hlZHVsZWRNZWV0UGFydGljaXBhbnQSGQoRcmVjdXJyZW5jZV9zdHJpbmcYBSABKAkSGgoSbGl2ZV9jb25mZXJlbmNlX2lkGAYgASgMEhcKD3JlY3VycmVuY2VfcnVsZRgHIAEoCSLSAgoOQ29uZmVyZW5jZUluZm8SKAoPY29uZmVyZW5jZV90eXBlGAEgASgOMg8uQ29uZmVyZW5jZVR5cGUSHAoFb3duZXIYAiABKAsyDS5TaG9ydFByb2ZpbGUSEAoIbG9jYXRpb24YAyABKAkSGAoQY29uZmVyZW5jZV90aXRsZRgEIAEoCRIeChZjb25mZXJlbmNlX2Rlc2NyaXB0aW9uGAUgASgJEhUKDXBzdG5fcGluX2NvZGUYBiABKAkSIgoaZmFsbGJhY2tfZTE2NF9waG9uZV9udW1iZXIYByABKAkSJwofZmFsbGJhY2tfZm9ybWF0dGVkX3Bob25lX251bWJlchgIIAEoCRIdCg5zZWxlY3RlZF9ub2RlcxgJIAMoCzIFLk5vZGUSFQoNY29uZmVyZW5jZV9pZBgKIAEoDBISCgptZWV0aW5nX2lkGAsgASgMIrEBCgROb2RlEg8KB25vZGVfaWQYASABKAwSEgoKbm9kZV92YWx1ZRgCIAEoCRIZChFlMTY0X3Bob25lX251bWJlchgDIAEoCRIeChZmb3JtYXR0ZWRfcGhvbmVfbnVtYmVyGAQgASgJEg8KB2lzX2xlYWYYBSABKAgSEQoJbm9kZV9jb2RlGAYgASgJEhIKCm5vZGVfbGV2ZWwYByABKAUSEQoJbm9kZV90eXBlGAggASgJIjkKHENvbmZlcmVuY2VTZXNzaW9uRGVzY3JpcHRpb24SDAoEdHlwZRgBIAEoCRILCgNzZHAYAiABKAkiUwoaQ29uZmVyZW5jZVNlc3Npb25DYW5kaWRhdGUSDwoHc2RwX21pZBgBIAEoCRIXCg9zZHBfbWxpbmVfaW5kZXgYAiABKAUSCwoDc2RwGAMgASgJImkKBUV2ZW50EgoKAmlkGAEgASgMEhgKBHR5cGUYAiABKA4yCi5FdmVudFR5cGUSEQoJdGltZXN0YW1wGAMgASgDEg8KB2lzX3JlYWQYBCABKAgSFgoGcGFyYW1zGAUgAygLMgYuUGFyYW0iqwEKB01lZXRpbmcSEgoKbWVldGluZ19pZBgBIAEoDBIjCgxwYXJ0aWNpcGFudHMYAiADKAsyDS5TaG9ydFByb2ZpbGUSJQoObWVldGluZ19ldmVudHMYAyADKAsyDS5NZWV0aW5nRXZlbnQSKAoPY29uZmVyZW5jZV9pbmZvGAQgASgLMg8uQ29uZmVyZW5jZUluZm8SFgoOcmVhZF90aW1lc3RhbXAYBSABKAMiqAEKDE1lZXRpbmdFdmVudBISCgptZWV0aW5nX2lkGAEgASgMEhEKCXRpbWVzdGFtcBgCIAEoAxIYChBtZWV0aW5nX2V2ZW50X2lkGAMgASgMEicKDG1lZXRpbmdfdHlwZRgEIAEoDjIRLk1lZXRpbmdFdmVudFR5cGUSEgoKcHJvZmlsZV9pZBgFIAEoDBIaCgphdHRyaWJ1dGVzGAYgAygLMgYuUGFyYW0iIwoFUGFyYW0SCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIgASgJIkkKCEZhdm9yaXRlEhsKBHR5cGUYASABKA4yDS5GYXZvcml0ZVR5cGUSEwoLZmF2b3JpdGVfaWQYAiABKAwSCwoDaWRzGAMgAygMKkwKDlByZXNlbmNlU3RhdHVzEgsKB09GRkxJTkUQABINCglBVkFJTEFCTEUQARIICgRCVVNZEAISCAoEQVdBWRADEgoKBkhJRERFThAEKnkKD0V4dGVybmFsTmV0d29yaxIKCgZWT1hFRVQQABIQCgxBRERSRVNTX0JPT0sQARIMCghGQUNFQk9PSxACEgoKBkdPT0dMRRADEgwKCExJTktFRElOEAQSCwoHVFdJVFRFUhAFEgkKBVlBSE9PEAYSCAoETElWRRAHKkEKEVBhcnRpY2lwYW50U3RhdHVzEgoKBk9OX0FJUhABEgkKBUxBVEVSEAISCwoHREVDTElORRADEggKBExFRlQQBCpFCg5Db25mZXJlbmNlVHlwZRIMCghTVEFOREFSRBABEg0KCVNDSEVEVUxFRBACEggKBERFTU8QAxIMCghNRUVUX05PVxAEKkgKHUVuZGVkQ29uZmVyZW5jZUFjdGl2aXR5U3RhdHVzEgwKCEFUVEVOREVEEAASCgoGTUlTU0VEEAESDQoJQ0FOQ0VMTEVEEAIqZgoQQmFkZ2VDb3VudGVyVHlwZRIHCgNBTEwQABINCglMSVZFX0NPTkYQARIPCgtNSVNTRURfQ09ORhACEg4KCklOVklUQVRJT04QAxILCgdNRUVUSU5HEAQSDAoIU0NIRURVTEUQBSqLAQoJR3JvdXBUeXBlEgsKB0RFRkFVTFQQABIMCghSRUNFSVZFRBABEhQKEFJFUVVFU1RFRF9JTl9BUFAQAhIVChFSRVFVRVNURURfQllfTUFJTBADEgsKB0RFTEVURUQQBBIICgRVU0VSEAUSHwobUkVRVUVTVEVEX0JZX1NPQ0lBTF9ORVRXT1JLEAYqTgoKRGV2aWNlVHlwZRILCgdXSU5ET1dTEAASCgoGSVBIT05FEAESCwoHQU5EUk9JRBACEggKBFBTVE4QAxIHCgNNQUMQBBIHCgNXRUIQBSpgChBTaG9ydFByb2ZpbGVUeXBlEhgKFFZPWEVFVF9TSE9SVF9QUk9GSUxFEAESGgoWRVhURVJOQUxfU0hPUlRfUFJPRklMRRACEhYKEkRFTU9fU0hPUlRfUFJPRklMRRADKmwKHlNjaGVkdWxlZE1lZXRQYXJ0aWNpcGFudFN0YXR1cxIQCgxORUVEU19BQ1RJT04QABIMCghBQ0NFUFRFRBABEgwKCERFQ0xJTkVEEAISDQoJVEVOVEFUSVZFEAMSDQoJREVMRUdBVEVEEAQqbAoaQ29uZmVyZW5jZVF1YWxpdHlJbmRpY2F0b3ISEAoMUFNUTl9RVUFMSVRZEAASDQoJVUxUUkFfTE9XEAESBwoDTE9XEAISCgoGTUVESVVNEAMSCAoESElHSBAEEg4KClVMVFJBX0hJR0gQBSrjAgoQTWVldGluZ0V2ZW50VHlwZRIWChJDT05GRVJFTkNFX1NUQVJURUQQARIYChRVU0VSX0NPTkZFUkVOQ0VfSk9JThACEhgKFFVTRVJfQ09ORkVSRU5DRV9MRUZUEAMSFwoTQ09ORkVSRU5DRV9BVFRFTkRFRBAEEhUKEUNPTkZFUkVOQ0VfTUlTU0VEEAUSFwoTQ09ORkVSRU5DRV9DQU5DRUxFRBAGEhoKFlNDSEVEVUxFRF9NRUVUX0NSRUFURUQQBxIaChZTQ0hFRFVMRURfTUVFVF9VUERBVEVEEAgSHAoYU0NIRURVTEVEX01FRVRfQ0FOQ0VMTEVEEAkSEAoMTUVTU0FHRV9TRU5UEAsSFAoQTUVTU0FHRV9SRUNFSVZFRBAMEhUKEVVTRVJfTUVFVElOR19KT0lOEBUSEwoPTUVFVElOR19DUkVBVEVEEGUSEAoLTkVXX0NPTlRBQ1QQyQEq0gIKCUV2ZW50VHlwZRIfChtJTkNPTUlOR19DT05UQUNUX0lOVklUQVRJT04QARIfChtPVVRHT0lOR19DT05UQUNUX0lOVklUQVRJT04QAhIfChtBQ0NFUFRFRF9DT05UQUNUX0lOVklUQVRJT04QAxIVChFTVUdHRVNURURfQ09OVEFDVBAEEhMKD0xJVkVfQ09ORkVSRU5DRRAFEhUKEU1JU1NFRF9DT05GRVJFTkNFEAYSGAoUU0NIRURVTEVEX0NPTkZFUkVOQ0UQBxIfChtTQ0hFRFVMRURfQ09ORkVSRU5DRV9CVU5ETEUQCBIcChhTVUdHRVNURURfQ09OVEFDVF9CVU5ETEUQCRIcChhNSVNTRURfQ09ORkVSRU5DRV9CVU5ETEUQChIoCiRPVVRHT0lOR19FWFRFUk5BTF9DT05UQUNUX0lOVklUQVRJT04QCyomCgxGYXZvcml0ZVR5cGUSCwoHQ09OVEFDVBABEgkKBUdST1VQEAJCYQoTY29tLnZveGVldC5wcm90b2NvbEISVm94ZWV0Q2xpZW50Q29tbW9uwj4uChhWb3hlZXQuUHJvdG9idWYuUHJvdG9jb2wSElZveGVldENsaWVudENvbW1vbtI+BBICVk0=");

            // Callback that the library invokes once with the root file descriptor it has just
            // built. It stores the root, fills every descriptor and accessor-table field, and
            // returns an extension registry to the library. It runs inside
            // InternalBuildGeneratedFileFrom, so it finishes before the static constructor
            // returns.
            var assigner = new pbd::FileDescriptor.InternalDescriptorAssigner(root => {
                // Must come first, because the lines that follow read Descriptor.MessageTypes
                // through the property. If this assignment moved later, those reads would hit a
                // null descriptor and throw NullReferenceException during type initialization.
                descriptor = root;
                // Message types are looked up by position. The indices 0 to 31 only work if they
                // follow the order in which the messages appear in the serialized data, so
                // reordering these lines leaves them correct, but changing an index binds a class
                // to another message's descriptor.
                internal__static_ClientMessageDown__Descriptor = Descriptor.MessageTypes[0];
                // Builds the accessor table from the descriptor and a name array. The library
                // pairs the names with the descriptor's fields by position, so this array must
                // have exactly one entry per field, in field order. Here three names match the
                // three fields Request, PushDown and ProtocolVersion.
                internal__static_ClientMessageDown__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ClientMessageDown, global::Dalsavik.Protobuf.Protocol.ClientMessageDown.Builder>(internal__static_ClientMessageDown__Descriptor,
                        new string[] { "Request", "PushDown", "ProtocolVersion", });
                // Request at index 1 gets a single-entry name array, MessageId.
                internal__static_Request__Descriptor = Descriptor.MessageTypes[1];
                internal__static_Request__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Request, global::Dalsavik.Protobuf.Protocol.Request.Builder>(internal__static_Request__Descriptor,
                        new string[] { "MessageId", });
                // PushDown at index 2. The empty array passed to its table below is consistent
                // only while the descriptor declares no fields for this message.
                internal__static_PushDown__Descriptor = Descriptor.MessageTypes[2];
                internal__static_PushDown__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PushDown, global::Dalsavik.Protobuf.Protocol.PushDown.Builder>(internal__static_PushDown__Descriptor,
                        new string[] { });
                // ClientMessageUp at index 3, with the two names Response and PushUp.
                internal__static_ClientMessageUp__Descriptor = Descriptor.MessageTypes[3];
                internal__static_ClientMessageUp__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ClientMessageUp, global::Dalsavik.Protobuf.Protocol.ClientMessageUp.Builder>(internal__static_ClientMessageUp__Descriptor,
                        new string[] { "Response", "PushUp", });
                // Response at index 4 also has the single name MessageId. Each table resolves
                // names against its own message and builder types, so the same name in Request
                // does not clash.
                internal__static_Response__Descriptor = Descriptor.MessageTypes[4];
                internal__static_Response__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Response, global::Dalsavik.Protobuf.Protocol.Response.Builder>(internal__static_Response__Descriptor,
                        new string[] { "MessageId", });
                // PushUp at index 5 is the second message built with an empty name array.
                internal__static_PushUp__Descriptor = Descriptor.MessageTypes[5];
                internal__static_PushUp__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PushUp, global::Dalsavik.Protobuf.Protocol.PushUp.Builder>(internal__static_PushUp__Descriptor,
                        new string[] { });
                // BadgeCounter at index 6. Its table names BadgeCounterType and Number; whether a
                // field gets an enum, message or scalar accessor is read from the field
                // descriptor, not from the name.
                internal__static_BadgeCounter__Descriptor = Descriptor.MessageTypes[6];
                internal__static_BadgeCounter__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadgeCounter, global::Dalsavik.Protobuf.Protocol.BadgeCounter.Builder>(internal__static_BadgeCounter__Descriptor,
                        new string[] { "BadgeCounterType", "Number", });
                internal__static_Group__Descriptor = Descriptor.MessageTypes[7];
                internal__static_Group__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Group, global::Dalsavik.Protobuf.Protocol.Group.Builder>(internal__static_Group__Descriptor,
                        new string[] { "GroupId", "GroupName", });
                internal__static_GroupId__Descriptor = Descriptor.MessageTypes[8];
                internal__static_GroupId__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GroupId, global::Dalsavik.Protobuf.Protocol.GroupId.Builder>(internal__static_GroupId__Descriptor,
                        new string[] { "Id", "Type", });
                internal__static_Invitation__Descriptor = Descriptor.MessageTypes[9];
                internal__static_Invitation__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Invitation, global::Dalsavik.Protobuf.Protocol.Invitation.Builder>(internal__static_Invitation__Descriptor,
                        new string[] { "User", "CountdownTimestamp", });
                internal__static_SocialNetworkInvitation__Descriptor = Descriptor.MessageTypes[10];
                internal__static_SocialNetworkInvitation__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitation, global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitation.Builder>(internal__static_SocialNetworkInvitation__Descriptor,
                        new string[] { "UserId", "FirstName", "LastName", });
                internal__static_ContactProfile__Descriptor = Descriptor.MessageTypes[11];
                internal__static_ContactProfile__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactProfile, global::Dalsavik.Protobuf.Protocol.ContactProfile.Builder>(internal__static_ContactProfile__Descriptor,
                        new string[] { "UserId", "Login", "PresenceStatus", "Profile", });
                // Profile at index 12 has the longest name list in the file.
                internal__static_Profile__Descriptor = Descriptor.MessageTypes[12];
                // Sixteen names for sixteen fields. Name i goes with field i, so for example
                // CityEditable at position 10 must be the eleventh field. Whether Emails and
                // Phones get single or repeated accessors depends on the descriptor's field label,
                // not on the plural spelling.
                internal__static_Profile__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Profile, global::Dalsavik.Protobuf.Protocol.Profile.Builder>(internal__static_Profile__Descriptor,
                        new string[] { "Version", "Nickname", "Firstname", "Lastname", "PhotoId", "Status", "Country", "City", "Company", "JobTitle", "CityEditable", "CountryEditable", "CompanyEditable", "JobTitleEditable", "Emails", "Phones", });
                // Email at index 13. The Email_ spelling in the next call is required by the C#
                // naming rule explained at the field declaration.
                internal__static_Email__Descriptor = Descriptor.MessageTypes[13];
                internal__static_Email__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Email, global::Dalsavik.Protobuf.Protocol.Email.Builder>(internal__static_Email__Descriptor,
                        new string[] { "Email_", "Validated", "IsDefault", });
                // Phone at index 14, with five names ending in Validable.
                internal__static_Phone__Descriptor = Descriptor.MessageTypes[14];
                internal__static_Phone__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Phone, global::Dalsavik.Protobuf.Protocol.Phone.Builder>(internal__static_Phone__Descriptor,
                        new string[] { "RawPhoneNumber", "E164PhoneNumber", "Validated", "IsDefault", "Validable", });
                // ShortProfile at index 15. Several other messages refer to it, but the table here
                // needs only its own six property names.
                internal__static_ShortProfile__Descriptor = Descriptor.MessageTypes[15];
                internal__static_ShortProfile__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ShortProfile, global::Dalsavik.Protobuf.Protocol.ShortProfile.Builder>(internal__static_ShortProfile__Descriptor,
                        new string[] { "UserId", "Nickname", "Firstname", "Lastname", "PhotoId", "ShortProfileType", });
                internal__static_ExternalContact__Descriptor = Descriptor.MessageTypes[16];
                internal__static_ExternalContact__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContact, global::Dalsavik.Protobuf.Protocol.ExternalContact.Builder>(internal__static_ExternalContact__Descriptor,
                        new string[] { "PhoneNumber", "Email", "NickName", "Id", "Guid", });
                // InvitationEmailInfo at index 17 and InvitationSmsInfo at index 18 share the
                // names Id and NickName. They differ only in their last name, Email or
                // PhoneNumber.
                internal__static_InvitationEmailInfo__Descriptor = Descriptor.MessageTypes[17];
                internal__static_InvitationEmailInfo__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationEmailInfo, global::Dalsavik.Protobuf.Protocol.InvitationEmailInfo.Builder>(internal__static_InvitationEmailInfo__Descriptor,
                        new string[] { "Id", "NickName", "Email", });
                internal__static_InvitationSmsInfo__Descriptor = Descriptor.MessageTypes[18];
                internal__static_InvitationSmsInfo__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationSmsInfo, global::Dalsavik.Protobuf.Protocol.InvitationSmsInfo.Builder>(internal__static_InvitationSmsInfo__Descriptor,
                        new string[] { "Id", "NickName", "PhoneNumber", });
                // ContactMatched at index 19.
                internal__static_ContactMatched__Descriptor = Descriptor.MessageTypes[19];
                internal__static_ContactMatched__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactMatched, global::Dalsavik.Protobuf.Protocol.ContactMatched.Builder>(internal__static_ContactMatched__Descriptor,
                        new string[] { "ShortProfile", "IsAlreadyContact", "ExternalContactId", });
                // ExternalContactRequestedEvent at index 20. Its names UtcTimestamp and
                // ExternalContact are resolved on its own class.
                internal__static_ExternalContactRequestedEvent__Descriptor = Descriptor.MessageTypes[20];
                internal__static_ExternalContactRequestedEvent__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContactRequestedEvent, global::Dalsavik.Protobuf.Protocol.ExternalContactRequestedEvent.Builder>(internal__static_ExternalContactRequestedEvent__Descriptor,
                        new string[] { "UtcTimestamp", "ExternalContact", });
                internal__static_ScheduledMeetParticipant__Descriptor = Descriptor.MessageTypes[21];
                internal__static_ScheduledMeetParticipant__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledMeetParticipant, global::Dalsavik.Protobuf.Protocol.ScheduledMeetParticipant.Builder>(internal__static_ScheduledMeetParticipant__Descriptor,
                        new string[] { "Mail", "Profile", "Status", });
                // ScheduledConferenceActivity at index 22, with seven names.
                internal__static_ScheduledConferenceActivity__Descriptor = Descriptor.MessageTypes[22];
                internal__static_ScheduledConferenceActivity__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivity, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivity.Builder>(internal__static_ScheduledConferenceActivity__Descriptor,
                        new string[] { "MeetId", "ConferenceInfo", "NextOccurrenceTimestamp", "Participants", "RecurrenceString", "LiveConferenceId", "RecurrenceRule", });
                // ConferenceInfo at index 23 has eleven names, the second-longest list. A count
                // that differs from the descriptor's field count would misalign every later name.
                internal__static_ConferenceInfo__Descriptor = Descriptor.MessageTypes[23];
                internal__static_ConferenceInfo__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceInfo, global::Dalsavik.Protobuf.Protocol.ConferenceInfo.Builder>(internal__static_ConferenceInfo__Descriptor,
                        new string[] { "ConferenceType", "Owner", "Location", "ConferenceTitle", "ConferenceDescription", "PstnPinCode", "FallbackE164PhoneNumber", "FallbackFormattedPhoneNumber", "SelectedNodes", "ConferenceId", "MeetingId", });
                // Node at index 24, eight names.
                internal__static_Node__Descriptor = Descriptor.MessageTypes[24];
                internal__static_Node__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Node, global::Dalsavik.Protobuf.Protocol.Node.Builder>(internal__static_Node__Descriptor,
                        new string[] { "NodeId", "NodeValue", "E164PhoneNumber", "FormattedPhoneNumber", "IsLeaf", "NodeCode", "NodeLevel", "NodeType", });
                // ConferenceSessionDescription at index 25 and ConferenceSessionCandidate at index
                // 26 both have a property named Sdp, each resolved on its own type.
                internal__static_ConferenceSessionDescription__Descriptor = Descriptor.MessageTypes[25];
                internal__static_ConferenceSessionDescription__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceSessionDescription, global::Dalsavik.Protobuf.Protocol.ConferenceSessionDescription.Builder>(internal__static_ConferenceSessionDescription__Descriptor,
                        new string[] { "Type", "Sdp", });
                internal__static_ConferenceSessionCandidate__Descriptor = Descriptor.MessageTypes[26];
                internal__static_ConferenceSessionCandidate__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceSessionCandidate, global::Dalsavik.Protobuf.Protocol.ConferenceSessionCandidate.Builder>(internal__static_ConferenceSessionCandidate__Descriptor,
                        new string[] { "SdpMid", "SdpMlineIndex", "Sdp", });
                // Event at index 27, with five names ending in Params.
                internal__static_Event__Descriptor = Descriptor.MessageTypes[27];
                internal__static_Event__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Event, global::Dalsavik.Protobuf.Protocol.Event.Builder>(internal__static_Event__Descriptor,
                        new string[] { "Id", "Type", "Timestamp", "IsRead", "Params", });
                // Meeting at index 28.
                internal__static_Meeting__Descriptor = Descriptor.MessageTypes[28];
                internal__static_Meeting__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Meeting, global::Dalsavik.Protobuf.Protocol.Meeting.Builder>(internal__static_Meeting__Descriptor,
                        new string[] { "MeetingId", "Participants", "MeetingEvents", "ConferenceInfo", "ReadTimestamp", });
                // MeetingEvent at index 29, six names ending in Attributes.
                internal__static_MeetingEvent__Descriptor = Descriptor.MessageTypes[29];
                internal__static_MeetingEvent__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingEvent, global::Dalsavik.Protobuf.Protocol.MeetingEvent.Builder>(internal__static_MeetingEvent__Descriptor,
                        new string[] { "MeetingId", "Timestamp", "MeetingEventId", "MeetingType", "ProfileId", "Attributes", });
                // Param at index 30, a two-name table with Key and Value.
                internal__static_Param__Descriptor = Descriptor.MessageTypes[30];
                internal__static_Param__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Param, global::Dalsavik.Protobuf.Protocol.Param.Builder>(internal__static_Param__Descriptor,
                        new string[] { "Key", "Value", });
                // Favorite at index 31, the last message type, so the fields are all filled once
                // this table is built.
                internal__static_Favorite__Descriptor = Descriptor.MessageTypes[31];
                internal__static_Favorite__FieldAccessorTable =
                    new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Favorite, global::Dalsavik.Protobuf.Protocol.Favorite.Builder>(internal__static_Favorite__Descriptor,
                        new string[] { "Type", "FavoriteId", "Ids", });
                // Creates a fresh, empty registry for this build. It is filled in the next three
                // calls and handed back to the library as the callback's return value.
                pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
                // Adds this file's own extensions, which is currently nothing, since the method
                // body is empty.
                RegisterAllExtensions(registry);
                // Adds the extensions defined by the C# options dependency, so extension values in
                // this file's options can be recognized. Calling its static method also runs that
                // class's own initialization first, if it has not already run.
                global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
                // Adds the extensions of the second dependency in the same way. Together with the
                // previous call, this covers both files listed as dependencies in the build call
                // below.
                global::google.protobuf.Objectivecdescriptor.RegisterAllExtensions(registry);
                // Returning the registry, rather than null, tells the library that the
                // descriptor's options should be interpreted with these extensions available.
                return registry;
            });

            // Parses the bytes, links them against the dependency descriptors, and then invokes
            // the assigner. The dependency array must match, in number and order, the imports
            // recorded in the data, or the library rejects the file. Evaluating the two Descriptor
            // properties here triggers the dependencies' own static initialization before this
            // file is built.
            pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
                new pbd::FileDescriptor[] { global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, global::google.protobuf.Objectivecdescriptor.Descriptor, }, assigner);
        }
        #endregion
    }
}
