/*
 * Builds, once per AppDomain, the protocol-buffer descriptor for a family of push messages and
 * publishes it through static fields: field-number constants, typed extension handles, and a
 * descriptor plus reflection table for each message type. The static constructor decodes an
 * embedded serialized descriptor and passes it, with five dependency descriptors, to the runtime.
 * The runtime links the file and then calls a delegate that fills the static fields: message
 * tables first, by message index, then handles, by extension index. Parsing code hands its own
 * ExtensionRegistry to RegisterAllExtensions so that extension fields of incoming pushes become
 * typed payloads readable through the handles.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Dalsavik.Protobuf.Protocol {
  #region Descriptor
  /// <summary>
  /// Holds the push-notification extension fields, their field numbers and the descriptors of their
  /// message types. The class has no instances; its static constructor fills every field below from
  /// the serialized file descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  internal static class DalsavikPushUp {
    /// <summary>
    /// Field numbers are grouped in bands: 40000s for system, error and contact pushes, 41000s for
    /// conferences, 42000s for groups, 43000s for presence, profile and avatar, 44000s for events
    /// and meetings, 60010 for session end, and 70010 to 70021 for error pushes. Each constant must
    /// equal the number of its extension in the serialized descriptor. If a constant is changed
    /// alone, code that compares against it will no longer match what the parser reports.
    /// </summary>
    public const int SystemPushUpFieldNumber = 40000;
    /// <summary>
    /// A protobuf tag is the field number shifted left three bits plus the wire type, so 40001 with
    /// the length-delimited wire type 2 gives 40001 × 8 + 2 = 320010. Any number from 40000 to
    /// 70021 yields a tag between 320000 and 560173. That range lies above 2^14 = 16384 and below
    /// 2^21 = 2097152, so every tag for a number in this class takes exactly three varint bytes,
    /// whatever the wire type.
    /// </summary>
    public const int ErrorPushUpFieldNumber = 40001;
    /// <summary>
    /// Numbers are not contiguous. 40010 follows 40001, and 41014 to 41019, 41022 to 41039 and
    /// 44010 to 44020 are not used here. A new push must not reuse a number that another extension
    /// of the same message already holds.
    /// </summary>
    public const int OwnContactSubscriptionDeclinedPushUpFieldNumber = 40010;
    /// <summary>
    /// ContactSubscriptionAccepted has number 40011, extension index 3 and message index 5. The
    /// three are independent. The number is what travels on the wire, the extension index picks an
    /// entry of Descriptor.Extensions, and the message index picks an entry of
    /// Descriptor.MessageTypes. A change made to one of them must never be copied to the others by
    /// analogy.
    /// </summary>
    public const int ContactSubscriptionAcceptedPushUpFieldNumber = 40011;
    public const int OwnContactSubscriptionAcceptedPushUpFieldNumber = 40012;
    public const int OwnContactGroupChangedPushUpFieldNumber = 40013;
    /// <summary>
    /// Inside the run 40010 to 40027, the extension index equals the number minus 40008. For this
    /// constant, 40014 − 40008 = 6, the index from which the UserRegisteredPushUp handle is
    /// created. The offset holds only within that run: 40000 and 40001 sit at indices 0 and 1, and
    /// 41000 starts a new offset.
    /// </summary>
    public const int UserRegisteredPushUpFieldNumber = 40014;
    public const int ContactSubscriptionReceivedPushUpFieldNumber = 40015;
    public const int OwnContactSubscribedPushUpFieldNumber = 40016;
    public const int OwnContactRemovedPushUpFieldNumber = 40017;
    public const int OwnDalsavikInvitationSentPushUpFieldNumber = 40018;
    public const int OwnChatMessageSentPushUpFieldNumber = 40019;
    /// <summary>
    /// 40020 and 40019 carry two different C# types whose accessor tables list the same property
    /// names: UserId, Timestamp and Message. A consumer tells the received and sent chat pushes
    /// apart only by which extension is set, never by the shape of the payload.
    /// </summary>
    public const int ChatMessageReceivedPushUpFieldNumber = 40020;
    public const int OwnSocialNetworkInvitationsSentPushUpFieldNumber = 40021;
    /// <summary>
    /// The payload for 40022 is the outer ContactsAddedPushUp. Its nested Contact type has its own
    /// descriptor and accessor table further down, yet has no number and no handle, so it is
    /// reached only through the outer payload.
    /// </summary>
    public const int ContactsAddedPushUpFieldNumber = 40022;
    public const int ContactsMatchedPushUpFieldNumber = 40023;
    public const int OwnExternalInvitationsSentPushUpFieldNumber = 40024;
    public const int ExternalContactRegisteredPushUpFieldNumber = 40025;
    public const int ContactsSyncInProgressPushUpFieldNumber = 40026;
    /// <summary>
    /// 40027 is the last number of the 40000 band and maps to extension index 19 (40027 − 40008).
    /// The next constant jumps by 973 to 41000, while the extension index only steps from 19 to 20.
    /// Gaps in the numbers leave no holes in Descriptor.Extensions.
    /// </summary>
    public const int ContactsSuggestionPushUpFieldNumber = 40027;
    /// <summary>
    /// For 41000 to 41013, the extension index is the number minus 40980: 41000 gives 20, 41004
    /// gives 24 and 41013 gives 33. These fourteen numbers map to message indices in a different
    /// order, so no single offset converts one of them to a message index.
    /// </summary>
    public const int InvitationReceivedPushUpFieldNumber = 41000;
    public const int UserInvitedPushUpFieldNumber = 41001;
    public const int UserSwitchedPushUpFieldNumber = 41002;
    public const int OwnUserSwitchedPushUpFieldNumber = 41003;
    /// <summary>
    /// UserStatusUpdated (41004) and DemoUserStatusUpdated (41021) list the same property names,
    /// ConferenceId, UserId and UserStatus, but have separate numbers, handles and C# types.
    /// Reading one extension yields nothing for a push that set the other, so a handler meant for
    /// both must check both.
    /// </summary>
    public const int UserStatusUpdatedPushUpFieldNumber = 41004;
    /// <summary>
    /// 41005 is extension index 25 but message index 30. The serialized message list puts
    /// OwnConferenceCreated, OwnConferenceJoined and OwnConferenceDeclined before
    /// ConferenceDestroyed, while the numbers put ConferenceDestroyed first. Going from either
    /// index to the other is therefore a lookup, not arithmetic.
    /// </summary>
    public const int ConferenceDestroyedPushUpFieldNumber = 41005;
    public const int OwnConferenceCreatedPushUpFieldNumber = 41006;
    public const int OwnUserInvitedPushUpFieldNumber = 41007;
    public const int OwnConferenceJoinedPushUpFieldNumber = 41008;
    public const int OwnConferenceDeclinedPushUpFieldNumber = 41009;
    /// <summary>
    /// The four whisper numbers 41010 to 41013 map to extension indices 30 to 33 and to message
    /// indices 31 to 34. The offset of one between the two indices happens to hold across this run
    /// only.
    /// </summary>
    public const int WhisperInvitationReceivedPushUpFieldNumber = 41010;
    public const int WhisperAcceptedPushUpFieldNumber = 41011;
    public const int WhisperDeclinedPushUpFieldNumber = 41012;
    /// <summary>
    /// WhisperLeft's payload lists the same two property names as UserSwitched's, ConferenceId and
    /// UserId. The field number, 41013 against 41002, is therefore the only thing that tells these
    /// two pushes apart in a parsed message.
    /// </summary>
    public const int WhisperLeftPushUpFieldNumber = 41013;
    /// <summary>
    /// The Demo pushes take 41020 and 41021, separate from the conference signalling numbers that
    /// start at 41040.
    /// </summary>
    public const int DemoConferenceAnswerCreatedPushUpFieldNumber = 41020;
    public const int DemoUserStatusUpdatedPushUpFieldNumber = 41021;
    /// <summary>
    /// 41040 to 41042 map to extension indices by subtracting 41004: 41040 gives 36 and 41042 gives
    /// 38. After 41042 the numbers skip to 41050 while the indices continue at 39, so the offset
    /// becomes 41011 for 41050 and 41051.
    /// </summary>
    public const int ConferenceOfferCreatedPushUpFieldNumber = 41040;
    public const int ConferenceAnswerCreatedPushUpFieldNumber = 41041;
    public const int ConferenceOfferRequestedPushUpFieldNumber = 41042;
    /// <summary>
    /// 41050 and 41051 are extension indices 39 and 40 and message indices 41 and 42. The message
    /// index runs two ahead here because DemoUserJoinedPushUp and DemoUserLeftPushUp, which have no
    /// extension, take message indices 35 and 36.
    /// </summary>
    public const int ConferenceUserQualityChangedPushUpFieldNumber = 41050;
    public const int ConferenceCodecQualityRequestedPushUpFieldNumber = 41051;
    /// <summary>
    /// 42000 to 42002 map to extension indices 41 to 43 and to message indices 43 to 45, keeping
    /// the same two-position lead as the conference-quality pushes just above.
    /// </summary>
    public const int OwnGroupAddedPushUpFieldNumber = 42000;
    public const int OwnGroupModifiedPushUpFieldNumber = 42001;
    public const int OwnGroupRemovedPushUpFieldNumber = 42002;
    /// <summary>
    /// 43000 to 43005 are extension indices 44 to 49, but the messages run Presence, OwnPresence,
    /// Profile, OwnProfile, Avatar, OwnAvatar at indices 46 to 51. ProfileUpdatedPushUp, for
    /// instance, is number 43001, extension 45 and message 48.
    /// </summary>
    public const int PresenceUpdatedPushUpFieldNumber = 43000;
    public const int ProfileUpdatedPushUpFieldNumber = 43001;
    public const int AvatarUpdatedPushUpFieldNumber = 43002;
    public const int OwnProfileUpdatedPushUpFieldNumber = 43003;
    public const int OwnPresenceUpdatedPushUpFieldNumber = 43004;
    public const int OwnAvatarUpdatedPushUpFieldNumber = 43005;
    /// <summary>
    /// 44000 to 44009 are extension indices 50 to 59, the number minus 43950. The skip to 44021
    /// changes the offset to 43961, which gives 60 for MeetingAddedOrUpdated and 63 for
    /// BadgeCounterUpdated.
    /// </summary>
    public const int OwnEventsClearedPushUpFieldNumber = 44000;
    public const int OwnActivitiesClearedPushUpFieldNumber = 44001;
    public const int ExternalAuthenticationRequiredPushUpFieldNumber = 44002;
    public const int ScheduledConferenceActivityAddedPushUpFieldNumber = 44003;
    public const int ScheduledConferenceActivityUpdatedPushUpFieldNumber = 44004;
    public const int ScheduledConferenceActivityDeletedPushUpFieldNumber = 44005;
    public const int EventAddedPushUpFieldNumber = 44006;
    public const int EventDeletedPushUpFieldNumber = 44007;
    public const int EventUpdatedPushUpFieldNumber = 44008;
    public const int FavoritesUpdatedPushUpFieldNumber = 44009;
    /// <summary>
    /// The meeting and badge pushes, 44021 to 44024, map to extension indices 60 to 63 and to
    /// message indices 62 to 65. They keep a constant lead of two throughout.
    /// </summary>
    public const int MeetingAddedOrUpdatedPushUpFieldNumber = 44021;
    public const int MeetingEventAddedOrUpdatedPushUpFieldNumber = 44022;
    public const int MeetingReadTimestampUpdatedPushUpFieldNumber = 44023;
    /// <summary>
    /// 44024 is the highest number whose payload type has a descriptor and accessor table in this
    /// class. Every number above it carries a type for which this class holds neither.
    /// </summary>
    public const int BadgeCounterUpdatedPushUpFieldNumber = 44024;
    /// <summary>
    /// SessionEnded sits in its own 60000 band and carries a SessionEndedEvent, not a type named
    /// after the push.
    /// </summary>
    public const int SessionEndedPushUpFieldNumber = 60010;
    /// <summary>
    /// The 70010 to 70021 error pushes each carry an error message type such as
    /// InternalServerError, not a type named after the push.
    /// </summary>
    public const int InternalServerErrorPushUpFieldNumber = 70010;
    /// <summary>
    /// For 70010 to 70021, the extension index is the number minus 69945: 65 for 70010, up to 76
    /// for 70021. The twelve numbers are contiguous, so this one offset holds for the whole block.
    /// </summary>
    public const int TransientErrorPushUpFieldNumber = 70011;
    public const int BadProtocolVersionErrorPushUpFieldNumber = 70012;
    public const int MaxConferenceUserReachedErrorPushUpFieldNumber = 70013;
    /// <summary>
    /// 70014 maps to extension index 69 (70014 − 69945). Its payload type, CrossInvitationError,
    /// like every error type here, has no descriptor or accessor-table field in this class.
    /// </summary>
    public const int CrossInvitationErrorPushUpFieldNumber = 70014;
    public const int NotAuthorizedErrorPushUpFieldNumber = 70015;
    public const int NotFoundErrorPushUpFieldNumber = 70016;
    public const int AccountNotActivatedErrorPushUpFieldNumber = 70017;
    /// <summary>
    /// 70018 maps to extension index 73. The three numbers after it, 70019 to 70021, complete the
    /// error block with no gap.
    /// </summary>
    public const int AlreadyLoggedErrorPushUpFieldNumber = 70018;
    /// <summary>
    /// LoginFailed has no "Error" in its name, unlike its neighbours. Its payload type is still
    /// LoginFailedError.
    /// </summary>
    public const int LoginFailedPushUpFieldNumber = 70019;
    /// <summary>
    /// 70020 maps to extension index 75 and to the handle ParsingErrorPushUp, whose payload type is
    /// ParsingError.
    /// </summary>
    public const int ParsingErrorPushUpFieldNumber = 70020;
    /// <summary>
    /// 70021 is the highest number in this class. Its tag with wire type 2 is 70021 × 8 + 2 =
    /// 560170, which still fits a three-byte varint.
    /// </summary>
    public const int InvalidEmailErrorPushUpFieldNumber = 70021;
    #region Extensions
    /// <summary>
    /// Extension handles. Each one stays null until the static constructor's assigner runs. Parsing
    /// and reading an extension both need the handle, so none of these may be read before the class
    /// is initialised.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SystemPushUp> SystemPushUp;
    /// <summary>
    /// Extension index 1, number 40001. The field shares its name with its payload type, so context
    /// alone tells the handle and the message type apart.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ErrorPushUp> ErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionDeclinedPushUp> OwnContactSubscriptionDeclinedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedPushUp> ContactSubscriptionAcceptedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionAcceptedPushUp> OwnContactSubscriptionAcceptedPushUp;
    /// <summary>
    /// Extension index 5, number 40013. Its message index is 10, the largest gap between the two
    /// indices among the first twenty handles.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnContactGroupChangedPushUp> OwnContactGroupChangedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UserRegisteredPushUp> UserRegisteredPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp> ContactSubscriptionReceivedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp> OwnContactSubscribedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnContactRemovedPushUp> OwnContactRemovedPushUp;
    /// <summary>
    /// Extension index 10, message index 9. Its number, 40018, is five above
    /// OwnContactGroupChanged's 40013, yet in the message list this type comes first.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp> OwnDalsavikInvitationSentPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnChatMessageSentPushUp> OwnChatMessageSentPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ChatMessageReceivedPushUp> ChatMessageReceivedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnSocialNetworkInvitationsSentPushUp> OwnSocialNetworkInvitationsSentPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp> ContactsAddedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsMatchedPushUp> ContactsMatchedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnExternalInvitationsSentPushUp> OwnExternalInvitationsSentPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ExternalContactRegisteredPushUp> ExternalContactRegisteredPushUp;
    /// <summary>
    /// Extension index 18, message index 16. This handle, OwnExternalInvitationsSent (extension 16,
    /// message 17) and ExternalContactRegistered (extension 17, message 18) rotate positions
    /// between the two orders.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsSyncInProgressPushUp> ContactsSyncInProgressPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsSuggestionPushUp> ContactsSuggestionPushUp;
    /// <summary>
    /// Extension and message index are both 20 here, as they are for indices 0, 1, 11 to 15, 19 and
    /// 21. The match is incidental: UserSwitchedPushUp, two lines down, is extension 22 but message
    /// 23.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp> InvitationReceivedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UserInvitedPushUp> UserInvitedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UserSwitchedPushUp> UserSwitchedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnUserSwitchedPushUp> OwnUserSwitchedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UserStatusUpdatedPushUp> UserStatusUpdatedPushUp;
    /// <summary>
    /// Extension index 25, message index 30, a gap of five. OwnUserInvitedPushUp, two lines down,
    /// has the opposite gap: extension 27 and message 22.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceDestroyedPushUp> ConferenceDestroyedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnConferenceCreatedPushUp> OwnConferenceCreatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnUserInvitedPushUp> OwnUserInvitedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnConferenceJoinedPushUp> OwnConferenceJoinedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnConferenceDeclinedPushUp> OwnConferenceDeclinedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.WhisperInvitationReceivedPushUp> WhisperInvitationReceivedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.WhisperAcceptedPushUp> WhisperAcceptedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.WhisperDeclinedPushUp> WhisperDeclinedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.WhisperLeftPushUp> WhisperLeftPushUp;
    /// <summary>
    /// Number 41020, extension index 34, message index 39. The Demo status handle that follows is
    /// extension 35 but message 26. The two Demo handles sit side by side in extension order while
    /// their messages are thirteen positions apart.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DemoConferenceAnswerCreatedPushUp> DemoConferenceAnswerCreatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DemoUserStatusUpdatedPushUp> DemoUserStatusUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceOfferCreatedPushUp> ConferenceOfferCreatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceAnswerCreatedPushUp> ConferenceAnswerCreatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceOfferRequestedPushUp> ConferenceOfferRequestedPushUp;
    /// <summary>
    /// Handle for the outer ConferenceUserQualityChangedPushUp, extension index 39. The nested
    /// QualityIndicator type has a descriptor and table below but no handle. It is reached only
    /// through this payload's QualityIndicators property.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp> ConferenceUserQualityChangedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceCodecQualityRequestedPushUp> ConferenceCodecQualityRequestedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnGroupAddedPushUp> OwnGroupAddedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnGroupModifiedPushUp> OwnGroupModifiedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnGroupRemovedPushUp> OwnGroupRemovedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.PresenceUpdatedPushUp> PresenceUpdatedPushUp;
    /// <summary>
    /// Extension index 45 for number 43001, message index 48. The presence, profile and avatar
    /// handles follow the order of their numbers: Presence, Profile, Avatar, OwnProfile,
    /// OwnPresence, OwnAvatar.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ProfileUpdatedPushUp> ProfileUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedPushUp> AvatarUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnProfileUpdatedPushUp> OwnProfileUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnPresenceUpdatedPushUp> OwnPresenceUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnAvatarUpdatedPushUp> OwnAvatarUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnEventsClearedPushUp> OwnEventsClearedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnActivitiesClearedPushUp> OwnActivitiesClearedPushUp;
    /// <summary>
    /// Extension index 52, message index 54. The Param type nested inside this payload has a table
    /// but no handle of its own.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp> ExternalAuthenticationRequiredPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityAddedPushUp> ScheduledConferenceActivityAddedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityUpdatedPushUp> ScheduledConferenceActivityUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityDeletedPushUp> ScheduledConferenceActivityDeletedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.EventAddedPushUp> EventAddedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.EventDeletedPushUp> EventDeletedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.EventUpdatedPushUp> EventUpdatedPushUp;
    /// <summary>
    /// Extension index 59, message index 61. From OwnEventsCleared onward, each handle of this
    /// file's own types sits exactly two below its message index, apart from the swapped
    /// EventDeleted and EventUpdated pair.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.FavoritesUpdatedPushUp> FavoritesUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingAddedOrUpdatedPushUp> MeetingAddedOrUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingEventAddedOrUpdatedPushUp> MeetingEventAddedOrUpdatedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingReadTimestampUpdatedPushUp> MeetingReadTimestampUpdatedPushUp;
    /// <summary>
    /// Extension index 63, message index 65. This is the last handle whose payload type has a
    /// descriptor and table in this class; the 13 handles after it carry types described elsewhere.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.BadgeCounterUpdatedPushUp> BadgeCounterUpdatedPushUp;
    /// <summary>
    /// The payload type does not follow the field's name. The handle is SessionEndedPushUp, but the
    /// message it carries is SessionEndedEvent.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SessionEndedEvent> SessionEndedPushUp;
    /// <summary>
    /// From here on the payloads are error types declared by DalsavikError, whose Descriptor must
    /// be built before this file's.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InternalServerError> InternalServerErrorPushUp;
    /// <summary>
    /// TransientError and the ten handles after it, like InternalServerError above, take their
    /// generic argument from types with no descriptor or table fields here. Their FieldDescriptor
    /// still comes from this file's Extensions list.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.TransientError> TransientErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError> BadProtocolVersionErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError> MaxConferenceUserReachedErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CrossInvitationError> CrossInvitationErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.NotAuthorizedError> NotAuthorizedErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.NotFoundError> NotFoundErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError> AccountNotActivatedErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError> AlreadyLoggedErrorPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoginFailedError> LoginFailedPushUp;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ParsingError> ParsingErrorPushUp;
    /// <summary>
    /// Extension index 76, the final handle. Like every field in this region, it is assigned in the
    /// delegate inside the static constructor.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InvalidEmailError> InvalidEmailErrorPushUp;
    #endregion
    
    #region Static variables
    /// <summary>
    /// Descriptor and reflection table pairs, one per message type. The declaration order here
    /// follows the message order in the serialized file, which is not the extension order above.
    /// For example, UserRegisteredPushUp is message 2 but extension 6.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SystemPushUp__Descriptor;
    /// <summary>
    /// Descriptor and table for message index 0. In every pair the descriptor is set first, because
    /// the table's constructor takes it as an argument. Both fields stay null until the delegate in
    /// the static constructor runs.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SystemPushUp, global::Dalsavik.Protobuf.Protocol.SystemPushUp.Builder> internal__static_SystemPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ErrorPushUp__Descriptor;
    /// <summary>
    /// The second generic argument is the message's Builder. It lets the table set fields through a
    /// builder, as well as read them from a built message.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ErrorPushUp, global::Dalsavik.Protobuf.Protocol.ErrorPushUp.Builder> internal__static_ErrorPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UserRegisteredPushUp__Descriptor;
    /// <summary>
    /// Message index 2. These pairs are declared in MessageTypes index order, so reading them top
    /// to bottom walks indices 0 upward, with each nested type's pair directly after its parent's.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserRegisteredPushUp, global::Dalsavik.Protobuf.Protocol.UserRegisteredPushUp.Builder> internal__static_UserRegisteredPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactSubscriptionReceivedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp.Builder> internal__static_ContactSubscriptionReceivedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnContactSubscriptionDeclinedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionDeclinedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionDeclinedPushUp.Builder> internal__static_OwnContactSubscriptionDeclinedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactSubscriptionAcceptedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedPushUp, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedPushUp.Builder> internal__static_ContactSubscriptionAcceptedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnContactSubscriptionAcceptedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionAcceptedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionAcceptedPushUp.Builder> internal__static_OwnContactSubscriptionAcceptedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnContactSubscribedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp.Builder> internal__static_OwnContactSubscribedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnContactRemovedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactRemovedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactRemovedPushUp.Builder> internal__static_OwnContactRemovedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnDalsavikInvitationSentPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp.Builder> internal__static_OwnDalsavikInvitationSentPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnContactGroupChangedPushUp__Descriptor;
    /// <summary>
    /// Message index 10 sits after OwnDalsavikInvitationSent at 9, although its number, 40013, is
    /// the lower of the two.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactGroupChangedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactGroupChangedPushUp.Builder> internal__static_OwnContactGroupChangedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnChatMessageSentPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnChatMessageSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnChatMessageSentPushUp.Builder> internal__static_OwnChatMessageSentPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ChatMessageReceivedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ChatMessageReceivedPushUp, global::Dalsavik.Protobuf.Protocol.ChatMessageReceivedPushUp.Builder> internal__static_ChatMessageReceivedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnSocialNetworkInvitationsSentPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnSocialNetworkInvitationsSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnSocialNetworkInvitationsSentPushUp.Builder> internal__static_OwnSocialNetworkInvitationsSentPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsAddedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp, global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp.Builder> internal__static_ContactsAddedPushUp__FieldAccessorTable;
    /// <summary>
    /// Nested type of ContactsAddedPushUp. Its descriptor is taken from the parent's NestedTypes,
    /// not from the file's top-level MessageTypes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ContactsAddedPushUp_Contact__Descriptor;
    /// <summary>
    /// The type arguments name ContactsAddedPushUp.Types.Contact. Nested message classes live in
    /// the outer type's Types container, and each one's Builder is nested inside that class.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp.Types.Contact, global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp.Types.Contact.Builder> internal__static_ContactsAddedPushUp_Contact__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsMatchedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsMatchedPushUp, global::Dalsavik.Protobuf.Protocol.ContactsMatchedPushUp.Builder> internal__static_ContactsMatchedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsSyncInProgressPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsSyncInProgressPushUp, global::Dalsavik.Protobuf.Protocol.ContactsSyncInProgressPushUp.Builder> internal__static_ContactsSyncInProgressPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnExternalInvitationsSentPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnExternalInvitationsSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnExternalInvitationsSentPushUp.Builder> internal__static_OwnExternalInvitationsSentPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ExternalContactRegisteredPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContactRegisteredPushUp, global::Dalsavik.Protobuf.Protocol.ExternalContactRegisteredPushUp.Builder> internal__static_ExternalContactRegisteredPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsSuggestionPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsSuggestionPushUp, global::Dalsavik.Protobuf.Protocol.ContactsSuggestionPushUp.Builder> internal__static_ContactsSuggestionPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_InvitationReceivedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp, global::Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp.Builder> internal__static_InvitationReceivedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UserInvitedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserInvitedPushUp, global::Dalsavik.Protobuf.Protocol.UserInvitedPushUp.Builder> internal__static_UserInvitedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnUserInvitedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnUserInvitedPushUp, global::Dalsavik.Protobuf.Protocol.OwnUserInvitedPushUp.Builder> internal__static_OwnUserInvitedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UserSwitchedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserSwitchedPushUp, global::Dalsavik.Protobuf.Protocol.UserSwitchedPushUp.Builder> internal__static_UserSwitchedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnUserSwitchedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnUserSwitchedPushUp, global::Dalsavik.Protobuf.Protocol.OwnUserSwitchedPushUp.Builder> internal__static_OwnUserSwitchedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UserStatusUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserStatusUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.UserStatusUpdatedPushUp.Builder> internal__static_UserStatusUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoUserStatusUpdatedPushUp__Descriptor;
    /// <summary>
    /// Message index 26, directly after UserStatusUpdated at 25, whose property names it repeats.
    /// Its handle, by contrast, is extension 35, next to the Demo answer handle.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoUserStatusUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.DemoUserStatusUpdatedPushUp.Builder> internal__static_DemoUserStatusUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnConferenceCreatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnConferenceCreatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnConferenceCreatedPushUp.Builder> internal__static_OwnConferenceCreatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnConferenceJoinedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnConferenceJoinedPushUp, global::Dalsavik.Protobuf.Protocol.OwnConferenceJoinedPushUp.Builder> internal__static_OwnConferenceJoinedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnConferenceDeclinedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnConferenceDeclinedPushUp, global::Dalsavik.Protobuf.Protocol.OwnConferenceDeclinedPushUp.Builder> internal__static_OwnConferenceDeclinedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceDestroyedPushUp__Descriptor;
    /// <summary>
    /// Message index 30, after the three OwnConference messages at 27 to 29, even though its
    /// number, 41005, is the lowest of those four.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceDestroyedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceDestroyedPushUp.Builder> internal__static_ConferenceDestroyedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_WhisperInvitationReceivedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperInvitationReceivedPushUp, global::Dalsavik.Protobuf.Protocol.WhisperInvitationReceivedPushUp.Builder> internal__static_WhisperInvitationReceivedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_WhisperAcceptedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperAcceptedPushUp, global::Dalsavik.Protobuf.Protocol.WhisperAcceptedPushUp.Builder> internal__static_WhisperAcceptedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_WhisperDeclinedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperDeclinedPushUp, global::Dalsavik.Protobuf.Protocol.WhisperDeclinedPushUp.Builder> internal__static_WhisperDeclinedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_WhisperLeftPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperLeftPushUp, global::Dalsavik.Protobuf.Protocol.WhisperLeftPushUp.Builder> internal__static_WhisperLeftPushUp__FieldAccessorTable;
    /// <summary>
    /// DemoUserJoinedPushUp and DemoUserLeftPushUp have descriptors and accessor tables but no
    /// extension handle or field number in this class. RegisterAllExtensions therefore adds nothing
    /// for them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_DemoUserJoinedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoUserJoinedPushUp, global::Dalsavik.Protobuf.Protocol.DemoUserJoinedPushUp.Builder> internal__static_DemoUserJoinedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoUserLeftPushUp__Descriptor;
    /// <summary>
    /// Message index 36. Having a table, this type still supports access by FieldDescriptor. What
    /// it lacks is a handle, so no push parsed through this class exposes it as an extension.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoUserLeftPushUp, global::Dalsavik.Protobuf.Protocol.DemoUserLeftPushUp.Builder> internal__static_DemoUserLeftPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceOfferCreatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceOfferCreatedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceOfferCreatedPushUp.Builder> internal__static_ConferenceOfferCreatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceAnswerCreatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceAnswerCreatedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceAnswerCreatedPushUp.Builder> internal__static_ConferenceAnswerCreatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoConferenceAnswerCreatedPushUp__Descriptor;
    /// <summary>
    /// Message index 39, placed after the regular answer at 38, although its number, 41020, is
    /// lower than the regular answer's 41041.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceAnswerCreatedPushUp, global::Dalsavik.Protobuf.Protocol.DemoConferenceAnswerCreatedPushUp.Builder> internal__static_DemoConferenceAnswerCreatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceOfferRequestedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceOfferRequestedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceOfferRequestedPushUp.Builder> internal__static_ConferenceOfferRequestedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceUserQualityChangedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp.Builder> internal__static_ConferenceUserQualityChangedPushUp__FieldAccessorTable;
    /// <summary>
    /// Nested type of ConferenceUserQualityChangedPushUp, reached through the parent's NestedTypes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ConferenceUserQualityChangedPushUp_QualityIndicator__Descriptor;
    /// <summary>
    /// Pair for the nested QualityIndicator. The outer type's pair sits directly above, matching
    /// the order in which the delegate reads the parent's NestedTypes.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp.Types.QualityIndicator, global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp.Types.QualityIndicator.Builder> internal__static_ConferenceUserQualityChangedPushUp_QualityIndicator__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceCodecQualityRequestedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceCodecQualityRequestedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceCodecQualityRequestedPushUp.Builder> internal__static_ConferenceCodecQualityRequestedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnGroupAddedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnGroupAddedPushUp, global::Dalsavik.Protobuf.Protocol.OwnGroupAddedPushUp.Builder> internal__static_OwnGroupAddedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnGroupModifiedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnGroupModifiedPushUp, global::Dalsavik.Protobuf.Protocol.OwnGroupModifiedPushUp.Builder> internal__static_OwnGroupModifiedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnGroupRemovedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnGroupRemovedPushUp, global::Dalsavik.Protobuf.Protocol.OwnGroupRemovedPushUp.Builder> internal__static_OwnGroupRemovedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PresenceUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PresenceUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.PresenceUpdatedPushUp.Builder> internal__static_PresenceUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnPresenceUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnPresenceUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnPresenceUpdatedPushUp.Builder> internal__static_OwnPresenceUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ProfileUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ProfileUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.ProfileUpdatedPushUp.Builder> internal__static_ProfileUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnProfileUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnProfileUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnProfileUpdatedPushUp.Builder> internal__static_OwnProfileUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AvatarUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.AvatarUpdatedPushUp.Builder> internal__static_AvatarUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnAvatarUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnAvatarUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnAvatarUpdatedPushUp.Builder> internal__static_OwnAvatarUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnEventsClearedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnEventsClearedPushUp, global::Dalsavik.Protobuf.Protocol.OwnEventsClearedPushUp.Builder> internal__static_OwnEventsClearedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnActivitiesClearedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnActivitiesClearedPushUp, global::Dalsavik.Protobuf.Protocol.OwnActivitiesClearedPushUp.Builder> internal__static_OwnActivitiesClearedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ExternalAuthenticationRequiredPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp, global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp.Builder> internal__static_ExternalAuthenticationRequiredPushUp__FieldAccessorTable;
    /// <summary>
    /// Nested Param type of ExternalAuthenticationRequiredPushUp, a key/value pair of strings.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ExternalAuthenticationRequiredPushUp_Param__Descriptor;
    /// <summary>
    /// The outer ExternalAuthenticationRequiredPushUp table names its collection of these pairs
    /// Params; this table's own names are Key and Value.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp.Types.Param, global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp.Types.Param.Builder> internal__static_ExternalAuthenticationRequiredPushUp_Param__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ScheduledConferenceActivityAddedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityAddedPushUp, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityAddedPushUp.Builder> internal__static_ScheduledConferenceActivityAddedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ScheduledConferenceActivityUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityUpdatedPushUp.Builder> internal__static_ScheduledConferenceActivityUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ScheduledConferenceActivityDeletedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityDeletedPushUp, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityDeletedPushUp.Builder> internal__static_ScheduledConferenceActivityDeletedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_EventAddedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventAddedPushUp, global::Dalsavik.Protobuf.Protocol.EventAddedPushUp.Builder> internal__static_EventAddedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_EventUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.EventUpdatedPushUp.Builder> internal__static_EventUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_EventDeletedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventDeletedPushUp, global::Dalsavik.Protobuf.Protocol.EventDeletedPushUp.Builder> internal__static_EventDeletedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_FavoritesUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.FavoritesUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.FavoritesUpdatedPushUp.Builder> internal__static_FavoritesUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingAddedOrUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingAddedOrUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.MeetingAddedOrUpdatedPushUp.Builder> internal__static_MeetingAddedOrUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingEventAddedOrUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingEventAddedOrUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.MeetingEventAddedOrUpdatedPushUp.Builder> internal__static_MeetingEventAddedOrUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingReadTimestampUpdatedPushUp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingReadTimestampUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.MeetingReadTimestampUpdatedPushUp.Builder> internal__static_MeetingReadTimestampUpdatedPushUp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BadgeCounterUpdatedPushUp__Descriptor;
    /// <summary>
    /// Message index 65, the last top-level message the delegate reads. The 69 pairs declared here
    /// are 66 top-level messages plus three nested types.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadgeCounterUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.BadgeCounterUpdatedPushUp.Builder> internal__static_BadgeCounterUpdatedPushUp__FieldAccessorTable;
    #endregion
    
    #region Descriptor
    /// <summary>
    /// Reading this property triggers the static constructor, so the returned descriptor is always
    /// fully built.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // Every descriptor field and extension handle in this class is taken from the object this
      // returns. They all belong to one FileDescriptor instance for the life of the AppDomain.
      get { return descriptor; }
    }
    /// <summary>
    /// Set only inside the assigner delegate. It is never reassigned after the static constructor
    /// has run.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region External mapping
    /// <summary>
    /// Adds every push extension of this file to the registry. Pushes parsed with a registry
    /// lacking these entries keep the extension data as unknown fields and expose none of it
    /// through the handles. Any new extension handle must also be added here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // The Add order follows the field-number constants, not the message-type order of the
      // descriptor.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.SystemPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnContactSubscriptionDeclinedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ContactSubscriptionAcceptedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnContactSubscriptionAcceptedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnContactGroupChangedPushUp);
      // The seventh Add, extension index 6. Each Add uses the handle at the matching extension
      // index, so a line's position in this list equals the Descriptor.Extensions index its handle
      // was created from.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.UserRegisteredPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ContactSubscriptionReceivedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnContactSubscribedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnContactRemovedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnDalsavikInvitationSentPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnChatMessageSentPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ChatMessageReceivedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnSocialNetworkInvitationsSentPushUp);
      // The ContactsAdded handle also covers its nested Contact. The nested type needs no Add of
      // its own because it is parsed as part of the outer payload, not as an extension.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ContactsAddedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ContactsMatchedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnExternalInvitationsSentPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ExternalContactRegisteredPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ContactsSyncInProgressPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ContactsSuggestionPushUp);
      // The twenty-first Add, extension index 20, number 41000. The fourteen handles of the 41000
      // to 41013 run follow in extension order.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.InvitationReceivedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.UserInvitedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.UserSwitchedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnUserSwitchedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.UserStatusUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ConferenceDestroyedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnConferenceCreatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnUserInvitedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnConferenceJoinedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnConferenceDeclinedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.WhisperInvitationReceivedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.WhisperAcceptedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.WhisperDeclinedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.WhisperLeftPushUp);
      // Demo answer and Demo status are registered here at extension indices 34 and 35. The two
      // Demo types without handles are the only top-level messages of this file that never reach
      // the registry.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.DemoConferenceAnswerCreatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.DemoUserStatusUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ConferenceOfferCreatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ConferenceAnswerCreatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ConferenceOfferRequestedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ConferenceUserQualityChangedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ConferenceCodecQualityRequestedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnGroupAddedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnGroupModifiedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnGroupRemovedPushUp);
      // The Adds here follow number order, 43000 to 43005: Presence, Profile, Avatar, OwnProfile,
      // OwnPresence, OwnAvatar. That differs from the message order: Presence, OwnPresence,
      // Profile, OwnProfile, Avatar, OwnAvatar.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.PresenceUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ProfileUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.AvatarUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnProfileUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnPresenceUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnAvatarUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnEventsClearedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.OwnActivitiesClearedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ExternalAuthenticationRequiredPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ScheduledConferenceActivityAddedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ScheduledConferenceActivityUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ScheduledConferenceActivityDeletedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.EventAddedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.EventDeletedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.EventUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.FavoritesUpdatedPushUp);
      // The meeting pushes, 44021 to 44024, are the last four Adds for payload types declared in
      // this file.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.MeetingAddedOrUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.MeetingEventAddedOrUpdatedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.MeetingReadTimestampUpdatedPushUp);
      // The 64th Add, extension index 63. Thirteen more Adds follow for SessionEnded and the
      // twelve error pushes, 77 in total.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.BadgeCounterUpdatedPushUp);
      // SessionEnded and the error pushes are registered like the rest. The messages they extend
      // are set in the serialized descriptor, not here.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.SessionEndedPushUp);
      // The twelve error Adds run in number order, 70010 to 70021, matching extension indices 65
      // to 76.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.InternalServerErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.TransientErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.BadProtocolVersionErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.MaxConferenceUserReachedErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.CrossInvitationErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.NotAuthorizedErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.NotFoundErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.AccountNotActivatedErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.AlreadyLoggedErrorPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.LoginFailedPushUp);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.ParsingErrorPushUp);
      // Last Add. The method only adds: it neither clears the registry first nor checks what the
      // registry already held.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikPushUp.InvalidEmailErrorPushUp);
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Runs once per AppDomain, before any static member of this class is used. The CLR serialises
    /// type initialisation, so concurrent first use is not a race. If this constructor throws,
    /// every later use of the class fails with a TypeInitializationException.
    /// </summary>
    static DalsavikPushUp() {
      // Serialized FileDescriptorProto of this file. Any edit to the text must keep it valid
      // base64 and a well-formed descriptor. A change in the order of messages or extensions
      // inside it shifts every index used below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
            "Chhjb20vdm94ZWV0L3B1c2hfdXAucHJvdG8aHmNvbS92b3hlZXQvY2xpZW50" +
            "LWNvbW1vbi5wcm90bxodY29tL3ZveGVldC9jbGllbnQtZXJyb3IucHJvdG8a" +
            "HWNvbS92b3hlZXQvY2xpZW50LWV2ZW50LnByb3RvGiRnb29nbGUvcHJvdG9i" +
            "dWYvY3NoYXJwX29wdGlvbnMucHJvdG8aK2dvb2dsZS9wcm90b2J1Zi9vYmpl" +
            "Y3RpdmVjLWRlc2NyaXB0b3IucHJvdG8iGAoMU3lzdGVtUHVzaFVwKggI4NQD" +
            "EPCiBCIXCgtFcnJvclB1c2hVcCoICPCiBBCA8QQiZAoUVXNlclJlZ2lzdGVy" +
            "ZWRQdXNoVXASDwoHdXNlcl9pZBgBIAEoDBINCgVsb2dpbhgCIAEoCRIQCghu" +
            "aWNrbmFtZRgDIAEoCRIaCghncm91cF9pZBgEIAEoCzIILkdyb3VwSWQiWAoh" +
            "Q29udGFjdFN1YnNjcmlwdGlvblJlY2VpdmVkUHVzaFVwEh0KBnNlbmRlchgB" +
            "IAEoCzINLlNob3J0UHJvZmlsZRIUCgx1dGNUaW1lc3RhbXAYAiABKAMiOgok" +
            "T3duQ29udGFjdFN1YnNjcmlwdGlvbkRlY2xpbmVkUHVzaFVwEhIKCmNvbnRh" +
            "Y3RfaWQYASABKAwidQohQ29udGFjdFN1YnNjcmlwdGlvbkFjY2VwdGVkUHVz" +
            "aFVwEh4KB2NvbnRhY3QYASABKAsyDS5TaG9ydFByb2ZpbGUSGgoIZ3JvdXBf" +
            "aWQYAiABKAsyCC5Hcm91cElkEhQKDHV0Y1RpbWVzdGFtcBgDIAEoAyJkCiRP" +
            "d25Db250YWN0U3Vic2NyaXB0aW9uQWNjZXB0ZWRQdXNoVXASIAoHY29udGFj" +
            "dBgBIAEoCzIPLkNvbnRhY3RQcm9maWxlEhoKCGdyb3VwX2lkGAIgASgLMggu" +
            "R3JvdXBJZCJYChpPd25Db250YWN0U3Vic2NyaWJlZFB1c2hVcBIeCgdjb250" +
            "YWN0GAEgASgLMg0uU2hvcnRQcm9maWxlEhoKCGdyb3VwX2lkGAIgASgLMggu" +
            "R3JvdXBJZCItChdPd25Db250YWN0UmVtb3ZlZFB1c2hVcBISCgpjb250YWN0" +
            "X2lkGAEgASgMIl4KHU93blZveGVldEludml0YXRpb25TZW50UHVzaFVwEhIK" +
            "CmNvbnRhY3RfaWQYASABKAwSDQoFbG9naW4YAiABKAkSGgoIZ3JvdXBfaWQY" +
            "AyABKAsyCC5Hcm91cElkIk4KHE93bkNvbnRhY3RHcm91cENoYW5nZWRQdXNo" +
            "VXASEgoKY29udGFjdF9pZBgBIAMoDBIaCghncm91cF9pZBgCIAEoCzIILkdy" +
            "b3VwSWQiTwoYT3duQ2hhdE1lc3NhZ2VTZW50UHVzaFVwEg8KB3VzZXJfaWQY" +
            "ASABKAwSEQoJdGltZXN0YW1wGAIgASgDEg8KB21lc3NhZ2UYAyABKAkiUAoZ" +
            "Q2hhdE1lc3NhZ2VSZWNlaXZlZFB1c2hVcBIPCgd1c2VyX2lkGAEgASgMEhEK" +
            "CXRpbWVzdGFtcBgCIAEoAxIPCgdtZXNzYWdlGAMgASgJIo8BCiVPd25Tb2Np" +
            "YWxOZXR3b3JrSW52aXRhdGlvbnNTZW50UHVzaFVwEhsKE3NvY2lhbF9uZXR3" +
            "b3JrX2NvZGUYASABKAkSLQoLaW52aXRhdGlvbnMYAiADKAsyGC5Tb2NpYWxO" +
            "ZXR3b3JrSW52aXRhdGlvbhIaCghncm91cF9pZBgDIAEoCzIILkdyb3VwSWQi" +
            "zgEKE0NvbnRhY3RzQWRkZWRQdXNoVXASKgoQZXh0ZXJuYWxfbmV0d29yaxgB" +
            "IAEoDjIQLkV4dGVybmFsTmV0d29yaxIuCghjb250YWN0cxgCIAMoCzIcLkNv" +
            "bnRhY3RzQWRkZWRQdXNoVXAuQ29udGFjdBpbCgdDb250YWN0Eh4KB2NvbnRh" +
            "Y3QYASABKAsyDS5TaG9ydFByb2ZpbGUSGgoIZ3JvdXBfaWQYAiABKAsyCC5H" +
            "cm91cElkEhQKDHV0Y1RpbWVzdGFtcBgDIAEoAyJuChVDb250YWN0c01hdGNo" +
            "ZWRQdXNoVXASKgoQZXh0ZXJuYWxfbmV0d29yaxgBIAEoDjIQLkV4dGVybmFs" +
            "TmV0d29yaxIpChBjb250YWN0c19tYXRjaGVkGAIgAygLMg8uQ29udGFjdE1h" +
            "dGNoZWQiVgocQ29udGFjdHNTeW5jSW5Qcm9ncmVzc1B1c2hVcBIbChNuYl9z" +
            "Y2FubmVkX2NvbnRhY3RzGAEgASgFEhkKEW5iX3RvdGFsX2NvbnRhY3RzGAIg" +
            "ASgFImwKIE93bkV4dGVybmFsSW52aXRhdGlvbnNTZW50UHVzaFVwEkgKIGV4" +
            "dGVybmFsX2NvbnRhY3RfcmVxdWVzdGVkX2V2ZW50GAEgAygLMh4uRXh0ZXJu" +
            "YWxDb250YWN0UmVxdWVzdGVkRXZlbnQijQEKH0V4dGVybmFsQ29udGFjdFJl" +
            "Z2lzdGVyZWRQdXNoVXASLgoUb2xkX2V4dGVybmFsX2NvbnRhY3QYASABKAsy" +
            "EC5FeHRlcm5hbENvbnRhY3QSHgoHY29udGFjdBgCIAEoCzINLlNob3J0UHJv" +
            "ZmlsZRIaCghncm91cF9pZBgDIAEoCzIILkdyb3VwSWQiRQoYQ29udGFjdHNT" +
            "dWdnZXN0aW9uUHVzaFVwEikKEnN1Z2dlc3RlZF9jb250YWN0cxgBIAMoCzIN" +
            "LlNob3J0UHJvZmlsZSLrAQoYSW52aXRhdGlvblJlY2VpdmVkUHVzaFVwEhUK" +
            "DWNvbmZlcmVuY2VfaWQYASABKAwSFgoOc2VjdXJpdHlfdG9rZW4YAiABKAkS" +
            "HwoXY29uZmVyZW5jZV9tYW5hZ2VyX2hvc3QYAyABKAkSHwoXY29uZmVyZW5j" +
            "ZV9tYW5hZ2VyX3BvcnQYBCABKAUSEgoKaW52aXRlcl9pZBgFIAEoDBIgCgtp" +
            "bnZpdGF0aW9ucxgGIAMoCzILLkludml0YXRpb24SKAoPY29uZmVyZW5jZV9p" +
            "bmZvGAcgASgLMg8uQ29uZmVyZW5jZUluZm8iYAoRVXNlckludml0ZWRQdXNo" +
            "VXASFQoNY29uZmVyZW5jZV9pZBgBIAEoDBISCgppbnZpdGVyX2lkGAIgASgM" +
            "EiAKC2ludml0YXRpb25zGAMgAygLMgsuSW52aXRhdGlvbiJPChRPd25Vc2Vy" +
            "SW52aXRlZFB1c2hVcBIVCg1jb25mZXJlbmNlX2lkGAEgASgMEiAKC2ludml0" +
            "YXRpb25zGAIgAygLMgsuSW52aXRhdGlvbiI8ChJVc2VyU3dpdGNoZWRQdXNo" +
            "VXASFQoNY29uZmVyZW5jZV9pZBgBIAEoDBIPCgd1c2VyX2lkGAIgASgMIi4K" +
            "FU93blVzZXJTd2l0Y2hlZFB1c2hVcBIVCg1jb25mZXJlbmNlX2lkGAEgASgM" +
            "ImoKF1VzZXJTdGF0dXNVcGRhdGVkUHVzaFVwEhUKDWNvbmZlcmVuY2VfaWQY" +
            "ASABKAwSDwoHdXNlcl9pZBgCIAEoDBInCgt1c2VyX3N0YXR1cxgDIAEoDjIS" +
            "LlBhcnRpY2lwYW50U3RhdHVzIm4KG0RlbW9Vc2VyU3RhdHVzVXBkYXRlZFB1" +
            "c2hVcBIVCg1jb25mZXJlbmNlX2lkGAEgASgMEg8KB3VzZXJfaWQYAiABKAwS" +
            "JwoLdXNlcl9zdGF0dXMYAyABKA4yEi5QYXJ0aWNpcGFudFN0YXR1cyK3AQoa" +
            "T3duQ29uZmVyZW5jZUNyZWF0ZWRQdXNoVXASFQoNY29uZmVyZW5jZV9pZBgB" +
            "IAEoDBIWCg5zZWN1cml0eV90b2tlbhgCIAEoCRIfChdjb25mZXJlbmNlX21h" +
            "bmFnZXJfaG9zdBgDIAEoCRIfChdjb25mZXJlbmNlX21hbmFnZXJfcG9ydBgE" +
            "IAEoBRIoCg9jb25mZXJlbmNlX2luZm8YBSABKAsyDy5Db25mZXJlbmNlSW5m" +
            "byIyChlPd25Db25mZXJlbmNlSm9pbmVkUHVzaFVwEhUKDWNvbmZlcmVuY2Vf" +
            "aWQYASABKAwiNAobT3duQ29uZmVyZW5jZURlY2xpbmVkUHVzaFVwEhUKDWNv" +
            "bmZlcmVuY2VfaWQYASABKAwiYgoZQ29uZmVyZW5jZURlc3Ryb3llZFB1c2hV" +
            "cBIVCg1jb25mZXJlbmNlX2lkGAEgASgMEi4KBnN0YXR1cxgCIAEoDjIeLkVu" +
            "ZGVkQ29uZmVyZW5jZUFjdGl2aXR5U3RhdHVzIkwKH1doaXNwZXJJbnZpdGF0" +
            "aW9uUmVjZWl2ZWRQdXNoVXASFQoNY29uZmVyZW5jZV9pZBgBIAEoDBISCgpp" +
            "bnZpdGVyX2lkGAIgASgMIkAKFVdoaXNwZXJBY2NlcHRlZFB1c2hVcBIVCg1j" +
            "b25mZXJlbmNlX2lkGAEgASgMEhAKCGd1ZXN0X2lkGAIgASgMIkAKFVdoaXNw" +
            "ZXJEZWNsaW5lZFB1c2hVcBIVCg1jb25mZXJlbmNlX2lkGAEgASgMEhAKCGd1" +
            "ZXN0X2lkGAIgASgMIjsKEVdoaXNwZXJMZWZ0UHVzaFVwEhUKDWNvbmZlcmVu" +
            "Y2VfaWQYASABKAwSDwoHdXNlcl9pZBgCIAEoDCJFChREZW1vVXNlckpvaW5l" +
            "ZFB1c2hVcBIbCgR1c2VyGAEgASgLMg0uU2hvcnRQcm9maWxlEhAKCG1lZGlh" +
            "X2lkGAIgASgFIiUKEkRlbW9Vc2VyTGVmdFB1c2hVcBIPCgd1c2VyX2lkGAEg" +
            "ASgMIv8BChxDb25mZXJlbmNlT2ZmZXJDcmVhdGVkUHVzaFVwEhUKDWNvbmZl" +
            "cmVuY2VfaWQYASABKAwSDwoHdXNlcl9pZBgCIAEoDBIsCgVvZmZlchgDIAEo" +
            "CzIdLkNvbmZlcmVuY2VTZXNzaW9uRGVzY3JpcHRpb24SLwoKY2FuZGlkYXRl" +
            "cxgEIAMoCzIbLkNvbmZlcmVuY2VTZXNzaW9uQ2FuZGlkYXRlEiAKC2Rldmlj" +
            "ZV90eXBlGAUgASgOMgsuRGV2aWNlVHlwZRI2ChFxdWFsaXR5X2luZGljYXRv" +
            "chgGIAEoDjIbLkNvbmZlcmVuY2VRdWFsaXR5SW5kaWNhdG9yIt8BCh1Db25m" +
            "ZXJlbmNlQW5zd2VyQ3JlYXRlZFB1c2hVcBIVCg1jb25mZXJlbmNlX2lkGAEg" +
            "ASgMEg8KB3VzZXJfaWQYAiABKAwSLQoGYW5zd2VyGAMgASgLMh0uQ29uZmVy" +
            "ZW5jZVNlc3Npb25EZXNjcmlwdGlvbhIvCgpjYW5kaWRhdGVzGAQgAygLMhsu" +
            "Q29uZmVyZW5jZVNlc3Npb25DYW5kaWRhdGUSNgoRcXVhbGl0eV9pbmRpY2F0" +
            "b3IYBSABKA4yGy5Db25mZXJlbmNlUXVhbGl0eUluZGljYXRvciLjAQohRGVt" +
            "b0NvbmZlcmVuY2VBbnN3ZXJDcmVhdGVkUHVzaFVwEhUKDWNvbmZlcmVuY2Vf" +
            "aWQYASABKAwSDwoHdXNlcl9pZBgCIAEoDBItCgZhbnN3ZXIYAyABKAsyHS5D" +
            "b25mZXJlbmNlU2Vzc2lvbkRlc2NyaXB0aW9uEi8KCmNhbmRpZGF0ZXMYBCAD" +
            "KAsyGy5Db25mZXJlbmNlU2Vzc2lvbkNhbmRpZGF0ZRI2ChFxdWFsaXR5X2lu" +
            "ZGljYXRvchgFIAEoDjIbLkNvbmZlcmVuY2VRdWFsaXR5SW5kaWNhdG9yIkgK" +
            "HkNvbmZlcmVuY2VPZmZlclJlcXVlc3RlZFB1c2hVcBIVCg1jb25mZXJlbmNl" +
            "X2lkGAEgASgMEg8KB3VzZXJfaWQYAiABKAwi6gEKIkNvbmZlcmVuY2VVc2Vy" +
            "UXVhbGl0eUNoYW5nZWRQdXNoVXASFQoNY29uZmVyZW5jZV9pZBgBIAEoDBJQ" +
            "ChJxdWFsaXR5X2luZGljYXRvcnMYAiADKAsyNC5Db25mZXJlbmNlVXNlclF1" +
            "YWxpdHlDaGFuZ2VkUHVzaFVwLlF1YWxpdHlJbmRpY2F0b3IaWwoQUXVhbGl0" +
            "eUluZGljYXRvchIPCgd1c2VyX2lkGAEgASgMEjYKEXF1YWxpdHlfaW5kaWNh" +
            "dG9yGAIgASgOMhsuQ29uZmVyZW5jZVF1YWxpdHlJbmRpY2F0b3IijAEKJUNv" +
            "bmZlcmVuY2VDb2RlY1F1YWxpdHlSZXF1ZXN0ZWRQdXNoVXASFQoNY29uZmVy" +
            "ZW5jZV9pZBgBIAEoDBIUCgxmcm9tX3VzZXJfaWQYAiABKAwSNgoRcXVhbGl0" +
            "eV9pbmRpY2F0b3IYAyABKA4yGy5Db25mZXJlbmNlUXVhbGl0eUluZGljYXRv" +
            "ciIsChNPd25Hcm91cEFkZGVkUHVzaFVwEhUKBWdyb3VwGAEgASgLMgYuR3Jv" +
            "dXAiLwoWT3duR3JvdXBNb2RpZmllZFB1c2hVcBIVCgVncm91cBgBIAEoCzIG" +
            "Lkdyb3VwIikKFU93bkdyb3VwUmVtb3ZlZFB1c2hVcBIQCghncm91cF9pZBgB" +
            "IAEoDCJlChVQcmVzZW5jZVVwZGF0ZWRQdXNoVXASEQoJdGltZXN0YW1wGAEg" +
            "ASgDEg8KB3VzZXJfaWQYAiABKAwSKAoPcHJlc2VuY2Vfc3RhdHVzGAMgASgO" +
            "Mg8uUHJlc2VuY2VTdGF0dXMiVwoYT3duUHJlc2VuY2VVcGRhdGVkUHVzaFVw" +
            "EhEKCXRpbWVzdGFtcBgBIAEoAxIoCg9wcmVzZW5jZV9zdGF0dXMYAiABKA4y" +
            "Dy5QcmVzZW5jZVN0YXR1cyJCChRQcm9maWxlVXBkYXRlZFB1c2hVcBIPCgd1" +
            "c2VyX2lkGAEgASgMEhkKB3Byb2ZpbGUYAiABKAsyCC5Qcm9maWxlIjQKF093" +
            "blByb2ZpbGVVcGRhdGVkUHVzaFVwEhkKB3Byb2ZpbGUYASABKAsyCC5Qcm9m" +
            "aWxlIkkKE0F2YXRhclVwZGF0ZWRQdXNoVXASDwoHdmVyc2lvbhgBIAEoAxIP" +
            "Cgd1c2VyX2lkGAIgASgMEhAKCHBob3RvX2lkGAMgASgMIjsKFk93bkF2YXRh" +
            "clVwZGF0ZWRQdXNoVXASDwoHdmVyc2lvbhgBIAEoAxIQCghwaG90b19pZBgC" +
            "IAEoDCJbChZPd25FdmVudHNDbGVhcmVkUHVzaFVwEhEKCXRpbWVzdGFtcBgB" +
            "IAEoAxIuChNiYWRnZV9jb3VudGVyX3R5cGVzGAIgAygOMhEuQmFkZ2VDb3Vu" +
            "dGVyVHlwZSIvChpPd25BY3Rpdml0aWVzQ2xlYXJlZFB1c2hVcBIRCgl0aW1l" +
            "c3RhbXAYASABKAMitAEKJEV4dGVybmFsQXV0aGVudGljYXRpb25SZXF1aXJl" +
            "ZFB1c2hVcBIqChBleHRlcm5hbF9uZXR3b3JrGAEgASgOMhAuRXh0ZXJuYWxO" +
            "ZXR3b3JrEjsKBnBhcmFtcxgCIAMoCzIrLkV4dGVybmFsQXV0aGVudGljYXRp" +
            "b25SZXF1aXJlZFB1c2hVcC5QYXJhbRojCgVQYXJhbRILCgNrZXkYASABKAkS" +
            "DQoFdmFsdWUYAiABKAkiawomU2NoZWR1bGVkQ29uZmVyZW5jZUFjdGl2aXR5" +
            "QWRkZWRQdXNoVXASQQobc2NoZWR1bGVkX2NvbmZlcmVuY2VzX2FkZGVkGAEg" +
            "AygLMhwuU2NoZWR1bGVkQ29uZmVyZW5jZUFjdGl2aXR5Im8KKFNjaGVkdWxl" +
            "ZENvbmZlcmVuY2VBY3Rpdml0eVVwZGF0ZWRQdXNoVXASQwodc2NoZWR1bGVk" +
            "X2NvbmZlcmVuY2VzX3VwZGF0ZWQYASADKAsyHC5TY2hlZHVsZWRDb25mZXJl" +
            "bmNlQWN0aXZpdHkiRAooU2NoZWR1bGVkQ29uZmVyZW5jZUFjdGl2aXR5RGVs" +
            "ZXRlZFB1c2hVcBIYChBtZWV0X2RlbGV0ZWRfaWRzGAMgAygJIi8KEEV2ZW50" +
            "QWRkZWRQdXNoVXASGwoLZXZlbnRfYWRkZWQYASADKAsyBi5FdmVudCIzChJF" +
            "dmVudFVwZGF0ZWRQdXNoVXASHQoNZXZlbnRfdXBkYXRlZBgBIAMoCzIGLkV2" +
            "ZW50IicKEkV2ZW50RGVsZXRlZFB1c2hVcBIRCglldmVudF9pZHMYASADKAwi" +
            "NgoWRmF2b3JpdGVzVXBkYXRlZFB1c2hVcBIcCglmYXZvcml0ZXMYASADKAsy" +
            "CS5GYXZvcml0ZSI5ChtNZWV0aW5nQWRkZWRPclVwZGF0ZWRQdXNoVXASGgoI" +
            "bWVldGluZ3MYASADKAsyCC5NZWV0aW5nIkkKIE1lZXRpbmdFdmVudEFkZGVk" +
            "T3JVcGRhdGVkUHVzaFVwEiUKDm1lZXRpbmdfZXZlbnRzGAEgAygLMg0uTWVl" +
            "dGluZ0V2ZW50Ik8KIU1lZXRpbmdSZWFkVGltZXN0YW1wVXBkYXRlZFB1c2hV" +
            "cBISCgptZWV0aW5nX2lkGAEgASgMEhYKDnJlYWRfdGltZXN0YW1wGAIgASgD" +
            "IkIKGUJhZGdlQ291bnRlclVwZGF0ZWRQdXNoVXASJQoOYmFkZ2VfY291bnRl" +
            "cnMYASADKAsyDS5CYWRnZUNvdW50ZXI6MAoOc3lzdGVtX3B1c2hfdXASBy5Q" +
            "dXNoVXAYwLgCIAEoCzINLlN5c3RlbVB1c2hVcDouCg1lcnJvcl9wdXNoX3Vw" +
            "EgcuUHVzaFVwGMG4AiABKAsyDC5FcnJvclB1c2hVcDpjCilvd25fY29udGFj" +
            "dF9zdWJzY3JpcHRpb25fZGVjbGluZWRfcHVzaF91cBIHLlB1c2hVcBjKuAIg" +
            "ASgLMiUuT3duQ29udGFjdFN1YnNjcmlwdGlvbkRlY2xpbmVkUHVzaFVwOlwK" +
            "JWNvbnRhY3Rfc3Vic2NyaXB0aW9uX2FjY2VwdGVkX3B1c2hfdXASBy5QdXNo" +
            "VXAYy7gCIAEoCzIiLkNvbnRhY3RTdWJzY3JpcHRpb25BY2NlcHRlZFB1c2hV" +
            "cDpjCilvd25fY29udGFjdF9zdWJzY3JpcHRpb25fYWNjZXB0ZWRfcHVzaF91" +
            "cBIHLlB1c2hVcBjMuAIgASgLMiUuT3duQ29udGFjdFN1YnNjcmlwdGlvbkFj" +
            "Y2VwdGVkUHVzaFVwOlMKIW93bl9jb250YWN0X2dyb3VwX2NoYW5nZWRfcHVz" +
            "aF91cBIHLlB1c2hVcBjNuAIgASgLMh0uT3duQ29udGFjdEdyb3VwQ2hhbmdl" +
            "ZFB1c2hVcDpBChd1c2VyX3JlZ2lzdGVyZWRfcHVzaF91cBIHLlB1c2hVcBjO" +
            "uAIgASgLMhUuVXNlclJlZ2lzdGVyZWRQdXNoVXA6XAolY29udGFjdF9zdWJz" +
            "Y3JpcHRpb25fcmVjZWl2ZWRfcHVzaF91cBIHLlB1c2hVcBjPuAIgASgLMiIu" +
            "Q29udGFjdFN1YnNjcmlwdGlvblJlY2VpdmVkUHVzaFVwOk4KHm93bl9jb250" +
            "YWN0X3N1YnNjcmliZWRfcHVzaF91cBIHLlB1c2hVcBjQuAIgASgLMhsuT3du" +
            "Q29udGFjdFN1YnNjcmliZWRQdXNoVXA6SAobb3duX2NvbnRhY3RfcmVtb3Zl" +
            "ZF9wdXNoX3VwEgcuUHVzaFVwGNG4AiABKAsyGC5Pd25Db250YWN0UmVtb3Zl" +
            "ZFB1c2hVcDpVCiJvd25fdm94ZWV0X2ludml0YXRpb25fc2VudF9wdXNoX3Vw" +
            "EgcuUHVzaFVwGNK4AiABKAsyHi5Pd25Wb3hlZXRJbnZpdGF0aW9uU2VudFB1" +
            "c2hVcDpLCh1vd25fY2hhdF9tZXNzYWdlX3NlbnRfcHVzaF91cBIHLlB1c2hV" +
            "cBjTuAIgASgLMhkuT3duQ2hhdE1lc3NhZ2VTZW50UHVzaFVwOkwKHWNoYXRf" +
            "bWVzc2FnZV9yZWNlaXZlZF9wdXNoX3VwEgcuUHVzaFVwGNS4AiABKAsyGi5D" +
            "aGF0TWVzc2FnZVJlY2VpdmVkUHVzaFVwOmYKK293bl9zb2NpYWxfbmV0d29y" +
            "a19pbnZpdGF0aW9uc19zZW50X3B1c2hfdXASBy5QdXNoVXAY1bgCIAEoCzIm" +
            "Lk93blNvY2lhbE5ldHdvcmtJbnZpdGF0aW9uc1NlbnRQdXNoVXA6PwoWY29u" +
            "dGFjdHNfYWRkZWRfcHVzaF91cBIHLlB1c2hVcBjWuAIgASgLMhQuQ29udGFj" +
            "dHNBZGRlZFB1c2hVcDpDChhjb250YWN0c19tYXRjaGVkX3B1c2hfdXASBy5Q" +
            "dXNoVXAY17gCIAEoCzIWLkNvbnRhY3RzTWF0Y2hlZFB1c2hVcDpbCiVvd25f" +
            "ZXh0ZXJuYWxfaW52aXRhdGlvbnNfc2VudF9wdXNoX3VwEgcuUHVzaFVwGNi4" +
            "AiABKAsyIS5Pd25FeHRlcm5hbEludml0YXRpb25zU2VudFB1c2hVcDpYCiNl" +
            "eHRlcm5hbF9jb250YWN0X3JlZ2lzdGVyZWRfcHVzaF91cBIHLlB1c2hVcBjZ" +
            "uAIgASgLMiAuRXh0ZXJuYWxDb250YWN0UmVnaXN0ZXJlZFB1c2hVcDpTCiFj" +
            "b250YWN0c19zeW5jX2luX3Byb2dyZXNzX3B1c2hfdXASBy5QdXNoVXAY2rgC" +
            "IAEoCzIdLkNvbnRhY3RzU3luY0luUHJvZ3Jlc3NQdXNoVXA6SQobY29udGFj" +
            "dHNfc3VnZ2VzdGlvbl9wdXNoX3VwEgcuUHVzaFVwGNu4AiABKAsyGS5Db250" +
            "YWN0c1N1Z2dlc3Rpb25QdXNoVXA6SQobaW52aXRhdGlvbl9yZWNlaXZlZF9w" +
            "dXNoX3VwEgcuUHVzaFVwGKjAAiABKAsyGS5JbnZpdGF0aW9uUmVjZWl2ZWRQ" +
            "dXNoVXA6OwoUdXNlcl9pbnZpdGVkX3B1c2hfdXASBy5QdXNoVXAYqcACIAEo" +
            "CzISLlVzZXJJbnZpdGVkUHVzaFVwOj0KFXVzZXJfc3dpdGNoZWRfcHVzaF91" +
            "cBIHLlB1c2hVcBiqwAIgASgLMhMuVXNlclN3aXRjaGVkUHVzaFVwOkQKGW93" +
            "bl91c2VyX3N3aXRjaGVkX3B1c2hfdXASBy5QdXNoVXAYq8ACIAEoCzIWLk93" +
            "blVzZXJTd2l0Y2hlZFB1c2hVcDpICht1c2VyX3N0YXR1c191cGRhdGVkX3B1" +
            "c2hfdXASBy5QdXNoVXAYrMACIAEoCzIYLlVzZXJTdGF0dXNVcGRhdGVkUHVz" +
            "aFVwOksKHGNvbmZlcmVuY2VfZGVzdHJveWVkX3B1c2hfdXASBy5QdXNoVXAY" +
            "rcACIAEoCzIaLkNvbmZlcmVuY2VEZXN0cm95ZWRQdXNoVXA6Tgoeb3duX2Nv" +
            "bmZlcmVuY2VfY3JlYXRlZF9wdXNoX3VwEgcuUHVzaFVwGK7AAiABKAsyGy5P" +
            "d25Db25mZXJlbmNlQ3JlYXRlZFB1c2hVcDpCChhvd25fdXNlcl9pbnZpdGVk" +
            "X3B1c2hfdXASBy5QdXNoVXAYr8ACIAEoCzIVLk93blVzZXJJbnZpdGVkUHVz" +
            "aFVwOkwKHW93bl9jb25mZXJlbmNlX2pvaW5lZF9wdXNoX3VwEgcuUHVzaFVw" +
            "GLDAAiABKAsyGi5Pd25Db25mZXJlbmNlSm9pbmVkUHVzaFVwOlAKH293bl9j" +
            "b25mZXJlbmNlX2RlY2xpbmVkX3B1c2hfdXASBy5QdXNoVXAYscACIAEoCzIc" +
            "Lk93bkNvbmZlcmVuY2VEZWNsaW5lZFB1c2hVcDpYCiN3aGlzcGVyX2ludml0" +
            "YXRpb25fcmVjZWl2ZWRfcHVzaF91cBIHLlB1c2hVcBiywAIgASgLMiAuV2hp" +
            "c3Blckludml0YXRpb25SZWNlaXZlZFB1c2hVcDpDChh3aGlzcGVyX2FjY2Vw" +
            "dGVkX3B1c2hfdXASBy5QdXNoVXAYs8ACIAEoCzIWLldoaXNwZXJBY2NlcHRl" +
            "ZFB1c2hVcDpDChh3aGlzcGVyX2RlY2xpbmVkX3B1c2hfdXASBy5QdXNoVXAY" +
            "tMACIAEoCzIWLldoaXNwZXJEZWNsaW5lZFB1c2hVcDo7ChR3aGlzcGVyX2xl" +
            "ZnRfcHVzaF91cBIHLlB1c2hVcBi1wAIgASgLMhIuV2hpc3BlckxlZnRQdXNo" +
            "VXA6XQomZGVtb19jb25mZXJlbmNlX2Fuc3dlcl9jcmVhdGVkX3B1c2hfdXAS" +
            "By5QdXNoVXAYvMACIAEoCzIiLkRlbW9Db25mZXJlbmNlQW5zd2VyQ3JlYXRl" +
            "ZFB1c2hVcDpRCiBkZW1vX3VzZXJfc3RhdHVzX3VwZGF0ZWRfcHVzaF91cBIH" +
            "LlB1c2hVcBi9wAIgASgLMhwuRGVtb1VzZXJTdGF0dXNVcGRhdGVkUHVzaFVw" +
            "OlIKIGNvbmZlcmVuY2Vfb2ZmZXJfY3JlYXRlZF9wdXNoX3VwEgcuUHVzaFVw" +
            "GNDAAiABKAsyHS5Db25mZXJlbmNlT2ZmZXJDcmVhdGVkUHVzaFVwOlQKIWNv" +
            "bmZlcmVuY2VfYW5zd2VyX2NyZWF0ZWRfcHVzaF91cBIHLlB1c2hVcBjRwAIg" +
            "ASgLMh4uQ29uZmVyZW5jZUFuc3dlckNyZWF0ZWRQdXNoVXA6VgoiY29uZmVy" +
            "ZW5jZV9vZmZlcl9yZXF1ZXN0ZWRfcHVzaF91cBIHLlB1c2hVcBjSwAIgASgL" +
            "Mh8uQ29uZmVyZW5jZU9mZmVyUmVxdWVzdGVkUHVzaFVwOl8KJ2NvbmZlcmVu" +
            "Y2VfdXNlcl9xdWFsaXR5X2NoYW5nZWRfcHVzaF91cBIHLlB1c2hVcBjawAIg" +
            "ASgLMiMuQ29uZmVyZW5jZVVzZXJRdWFsaXR5Q2hhbmdlZFB1c2hVcDplCipj" +
            "b25mZXJlbmNlX2NvZGVjX3F1YWxpdHlfcmVxdWVzdGVkX3B1c2hfdXASBy5Q" +
            "dXNoVXAY28ACIAEoCzImLkNvbmZlcmVuY2VDb2RlY1F1YWxpdHlSZXF1ZXN0" +
            "ZWRQdXNoVXA6QAoXb3duX2dyb3VwX2FkZGVkX3B1c2hfdXASBy5QdXNoVXAY" +
            "kMgCIAEoCzIULk93bkdyb3VwQWRkZWRQdXNoVXA6Rgoab3duX2dyb3VwX21v" +
            "ZGlmaWVkX3B1c2hfdXASBy5QdXNoVXAYkcgCIAEoCzIXLk93bkdyb3VwTW9k" +
            "aWZpZWRQdXNoVXA6RAoZb3duX2dyb3VwX3JlbW92ZWRfcHVzaF91cBIHLlB1" +
            "c2hVcBiSyAIgASgLMhYuT3duR3JvdXBSZW1vdmVkUHVzaFVwOkMKGHByZXNl" +
            "bmNlX3VwZGF0ZWRfcHVzaF91cBIHLlB1c2hVcBj4zwIgASgLMhYuUHJlc2Vu" +
            "Y2VVcGRhdGVkUHVzaFVwOkEKF3Byb2ZpbGVfdXBkYXRlZF9wdXNoX3VwEgcu" +
            "UHVzaFVwGPnPAiABKAsyFS5Qcm9maWxlVXBkYXRlZFB1c2hVcDo/ChZhdmF0" +
            "YXJfdXBkYXRlZF9wdXNoX3VwEgcuUHVzaFVwGPrPAiABKAsyFC5BdmF0YXJV" +
            "cGRhdGVkUHVzaFVwOkgKG293bl9wcm9maWxlX3VwZGF0ZWRfcHVzaF91cBIH" +
            "LlB1c2hVcBj7zwIgASgLMhguT3duUHJvZmlsZVVwZGF0ZWRQdXNoVXA6Sgoc" +
            "b3duX3ByZXNlbmNlX3VwZGF0ZWRfcHVzaF91cBIHLlB1c2hVcBj8zwIgASgL" +
            "MhkuT3duUHJlc2VuY2VVcGRhdGVkUHVzaFVwOkYKGm93bl9hdmF0YXJfdXBk" +
            "YXRlZF9wdXNoX3VwEgcuUHVzaFVwGP3PAiABKAsyFy5Pd25BdmF0YXJVcGRh" +
            "dGVkUHVzaFVwOkYKGm93bl9ldmVudHNfY2xlYXJlZF9wdXNoX3VwEgcuUHVz" +
            "aFVwGODXAiABKAsyFy5Pd25FdmVudHNDbGVhcmVkUHVzaFVwOk4KHm93bl9h" +
            "Y3Rpdml0aWVzX2NsZWFyZWRfcHVzaF91cBIHLlB1c2hVcBjh1wIgASgLMhsu" +
            "T3duQWN0aXZpdGllc0NsZWFyZWRQdXNoVXA6YgooZXh0ZXJuYWxfYXV0aGVu" +
            "dGljYXRpb25fcmVxdWlyZWRfcHVzaF91cBIHLlB1c2hVcBji1wIgASgLMiUu" +
            "RXh0ZXJuYWxBdXRoZW50aWNhdGlvblJlcXVpcmVkUHVzaFVwOmcKK3NjaGVk" +
            "dWxlZF9jb25mZXJlbmNlX2FjdGl2aXR5X2FkZGVkX3B1c2hfdXASBy5QdXNo" +
            "VXAY49cCIAEoCzInLlNjaGVkdWxlZENvbmZlcmVuY2VBY3Rpdml0eUFkZGVk" +
            "UHVzaFVwOmsKLXNjaGVkdWxlZF9jb25mZXJlbmNlX2FjdGl2aXR5X3VwZGF0" +
            "ZWRfcHVzaF91cBIHLlB1c2hVcBjk1wIgASgLMikuU2NoZWR1bGVkQ29uZmVy" +
            "ZW5jZUFjdGl2aXR5VXBkYXRlZFB1c2hVcDprCi1zY2hlZHVsZWRfY29uZmVy" +
            "ZW5jZV9hY3Rpdml0eV9kZWxldGVkX3B1c2hfdXASBy5QdXNoVXAY5dcCIAEo" +
            "CzIpLlNjaGVkdWxlZENvbmZlcmVuY2VBY3Rpdml0eURlbGV0ZWRQdXNoVXA6" +
            "OQoTZXZlbnRfYWRkZWRfcHVzaF91cBIHLlB1c2hVcBjm1wIgASgLMhEuRXZl" +
            "bnRBZGRlZFB1c2hVcDo9ChVldmVudF9kZWxldGVkX3B1c2hfdXASBy5QdXNo" +
            "VXAY59cCIAEoCzITLkV2ZW50RGVsZXRlZFB1c2hVcDo9ChVldmVudF91cGRh" +
            "dGVkX3B1c2hfdXASBy5QdXNoVXAY6NcCIAEoCzITLkV2ZW50VXBkYXRlZFB1" +
            "c2hVcDpFChlmYXZvcml0ZXNfdXBkYXRlZF9wdXNoX3VwEgcuUHVzaFVwGOnX" +
            "AiABKAsyFy5GYXZvcml0ZXNVcGRhdGVkUHVzaFVwOlEKIG1lZXRpbmdfYWRk" +
            "ZWRfb3JfdXBkYXRlZF9wdXNoX3VwEgcuUHVzaFVwGPXXAiABKAsyHC5NZWV0" +
            "aW5nQWRkZWRPclVwZGF0ZWRQdXNoVXA6XAombWVldGluZ19ldmVudF9hZGRl" +
            "ZF9vcl91cGRhdGVkX3B1c2hfdXASBy5QdXNoVXAY9tcCIAEoCzIhLk1lZXRp" +
            "bmdFdmVudEFkZGVkT3JVcGRhdGVkUHVzaFVwOl0KJm1lZXRpbmdfcmVhZF90" +
            "aW1lc3RhbXBfdXBkYXRlZF9wdXNoX3VwEgcuUHVzaFVwGPfXAiABKAsyIi5N" +
            "ZWV0aW5nUmVhZFRpbWVzdGFtcFVwZGF0ZWRQdXNoVXA6TAodYmFkZ2VfY291" +
            "bnRlcl91cGRhdGVkX3B1c2hfdXASBy5QdXNoVXAY+NcCIAEoCzIaLkJhZGdl" +
            "Q291bnRlclVwZGF0ZWRQdXNoVXA6QgoVc2Vzc2lvbl9lbmRlZF9wdXNoX3Vw" +
            "Eg0uU3lzdGVtUHVzaFVwGOrUAyABKAsyEi5TZXNzaW9uRW5kZWRFdmVudDpL" +
            "Ch1pbnRlcm5hbF9zZXJ2ZXJfZXJyb3JfcHVzaF91cBIMLkVycm9yUHVzaFVw" +
            "GPqiBCABKAsyFC5JbnRlcm5hbFNlcnZlckVycm9yOkAKF3RyYW5zaWVudF9l" +
            "cnJvcl9wdXNoX3VwEgwuRXJyb3JQdXNoVXAY+6IEIAEoCzIPLlRyYW5zaWVu" +
            "dEVycm9yOlQKImJhZF9wcm90b2NvbF92ZXJzaW9uX2Vycm9yX3B1c2hfdXAS" +
            "DC5FcnJvclB1c2hVcBj8ogQgASgLMhguQmFkUHJvdG9jb2xWZXJzaW9uRXJy" +
            "b3I6YQopbWF4X2NvbmZlcmVuY2VfdXNlcl9yZWFjaGVkX2Vycm9yX3B1c2hf" +
            "dXASDC5FcnJvclB1c2hVcBj9ogQgASgLMh4uTWF4Q29uZmVyZW5jZVVzZXJS" +
            "ZWFjaGVkRXJyb3I6TQoeY3Jvc3NfaW52aXRhdGlvbl9lcnJvcl9wdXNoX3Vw" +
            "EgwuRXJyb3JQdXNoVXAY/qIEIAEoCzIVLkNyb3NzSW52aXRhdGlvbkVycm9y" +
            "OkkKHG5vdF9hdXRob3JpemVkX2Vycm9yX3B1c2hfdXASDC5FcnJvclB1c2hV" +
            "cBj/ogQgASgLMhMuTm90QXV0aG9yaXplZEVycm9yOj8KF25vdF9mb3VuZF9l" +
            "cnJvcl9wdXNoX3VwEgwuRXJyb3JQdXNoVXAYgKMEIAEoCzIOLk5vdEZvdW5k" +
            "RXJyb3I6VgojYWNjb3VudF9ub3RfYWN0aXZhdGVkX2Vycm9yX3B1c2hfdXAS" +
            "DC5FcnJvclB1c2hVcBiBowQgASgLMhkuQWNjb3VudE5vdEFjdGl2YXRlZEVy" +
            "cm9yOkkKHGFscmVhZHlfbG9nZ2VkX2Vycm9yX3B1c2hfdXASDC5FcnJvclB1" +
            "c2hVcBiCowQgASgLMhMuQWxyZWFkeUxvZ2dlZEVycm9yOj8KFGxvZ2luX2Zh" +
            "aWxlZF9wdXNoX3VwEgwuRXJyb3JQdXNoVXAYg6MEIAEoCzIRLkxvZ2luRmFp" +
            "bGVkRXJyb3I6PAoVcGFyc2luZ19lcnJvcl9wdXNoX3VwEgwuRXJyb3JQdXNo" +
            "VXAYhKMEIAEoCzINLlBhcnNpbmdFcnJvcjpHChtpbnZhbGlkX2VtYWlsX2Vy" +
            "cm9yX3B1c2hfdXASDC5FcnJvclB1c2hVcBiFowQgASgLMhIuSW52YWxpZEVt" +
            "YWlsRXJyb3JCVQoTY29tLnZveGVldC5wcm90b2NvbEIMVm94ZWV0UHVzaFVw" +
            "wj4oChhWb3hlZXQuUHJvdG9idWYuUHJvdG9jb2wSDFZveGVldFB1c2hVcNI+" +
            "BBICVk0=");
      // Called by InternalBuildGeneratedFileFrom once the FileDescriptor is built and linked to
      // its dependencies. The registry it returns is used to interpret extensions, such as custom
      // options, inside the descriptor data.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first. Every later line reads Descriptor, which returns this field.
        descriptor = root;
        // The MessageTypes index is the message's position in the serialized file. Reordering
        // these lines is harmless, but pointing one at the wrong index binds a C# type to another
        // message's descriptor. That failure shows up at run time, not at compile time.
        internal__static_SystemPushUp__Descriptor = Descriptor.MessageTypes[0];
        // The empty name array gives this table no per-field property names.
        internal__static_SystemPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SystemPushUp, global::Dalsavik.Protobuf.Protocol.SystemPushUp.Builder>(internal__static_SystemPushUp__Descriptor,
                new string[] { });
        // Index 1. The SystemPushUp and ErrorPushUp tables are the only two built with an empty
        // name list.
        internal__static_ErrorPushUp__Descriptor = Descriptor.MessageTypes[1];
        internal__static_ErrorPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ErrorPushUp, global::Dalsavik.Protobuf.Protocol.ErrorPushUp.Builder>(internal__static_ErrorPushUp__Descriptor,
                new string[] { });
        // The names are C# property names, paired with the descriptor's fields by position: UserId
        // goes with the first field and GroupId with the fourth. Adding a field to the message
        // needs a name in the matching position, or every later pairing shifts by one. Strings are
        // not checked by the compiler, so a wrong name only surfaces at run time.
        internal__static_UserRegisteredPushUp__Descriptor = Descriptor.MessageTypes[2];
        internal__static_UserRegisteredPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserRegisteredPushUp, global::Dalsavik.Protobuf.Protocol.UserRegisteredPushUp.Builder>(internal__static_UserRegisteredPushUp__Descriptor,
                new string[] { "UserId", "Login", "Nickname", "GroupId", });
        // Sender and UtcTimestamp are the two names. This is message index 3, while the handle for
        // number 40015 is extension 7.
        internal__static_ContactSubscriptionReceivedPushUp__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ContactSubscriptionReceivedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp.Builder>(internal__static_ContactSubscriptionReceivedPushUp__Descriptor,
                new string[] { "Sender", "UtcTimestamp", });
        internal__static_OwnContactSubscriptionDeclinedPushUp__Descriptor = Descriptor.MessageTypes[4];
        internal__static_OwnContactSubscriptionDeclinedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionDeclinedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionDeclinedPushUp.Builder>(internal__static_OwnContactSubscriptionDeclinedPushUp__Descriptor,
                new string[] { "ContactId", });
        // Index 5 pairs with extension 3. This table adds UtcTimestamp to the Contact and GroupId
        // names that the Own variant at index 6 uses.
        internal__static_ContactSubscriptionAcceptedPushUp__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ContactSubscriptionAcceptedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedPushUp, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedPushUp.Builder>(internal__static_ContactSubscriptionAcceptedPushUp__Descriptor,
                new string[] { "Contact", "GroupId", "UtcTimestamp", });
        internal__static_OwnContactSubscriptionAcceptedPushUp__Descriptor = Descriptor.MessageTypes[6];
        internal__static_OwnContactSubscriptionAcceptedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionAcceptedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionAcceptedPushUp.Builder>(internal__static_OwnContactSubscriptionAcceptedPushUp__Descriptor,
                new string[] { "Contact", "GroupId", });
        // OwnContactSubscribed, at index 7, lists the same Contact and GroupId names as
        // OwnContactSubscriptionAccepted at 6. Identical name lists do not make the two types
        // interchangeable.
        internal__static_OwnContactSubscribedPushUp__Descriptor = Descriptor.MessageTypes[7];
        internal__static_OwnContactSubscribedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp.Builder>(internal__static_OwnContactSubscribedPushUp__Descriptor,
                new string[] { "Contact", "GroupId", });
        // The single name ContactId, as for OwnContactSubscriptionDeclined at index 4. Both lists
        // hold one name each.
        internal__static_OwnContactRemovedPushUp__Descriptor = Descriptor.MessageTypes[8];
        internal__static_OwnContactRemovedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactRemovedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactRemovedPushUp.Builder>(internal__static_OwnContactRemovedPushUp__Descriptor,
                new string[] { "ContactId", });
        // Index 9, with the three names ContactId, Login and GroupId. Its handle is extension 10.
        internal__static_OwnDalsavikInvitationSentPushUp__Descriptor = Descriptor.MessageTypes[9];
        internal__static_OwnDalsavikInvitationSentPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp.Builder>(internal__static_OwnDalsavikInvitationSentPushUp__Descriptor,
                new string[] { "ContactId", "Login", "GroupId", });
        // Index 10, extension 5. ContactId and GroupId are the two names. Whether either field
        // repeats is set by the descriptor, not by anything in this list.
        internal__static_OwnContactGroupChangedPushUp__Descriptor = Descriptor.MessageTypes[10];
        internal__static_OwnContactGroupChangedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnContactGroupChangedPushUp, global::Dalsavik.Protobuf.Protocol.OwnContactGroupChangedPushUp.Builder>(internal__static_OwnContactGroupChangedPushUp__Descriptor,
                new string[] { "ContactId", "GroupId", });
        // Indices 11 and 12 carry identical name lists, UserId, Timestamp and Message, for two
        // distinct types. Only the MessageTypes index tells the two tables apart.
        internal__static_OwnChatMessageSentPushUp__Descriptor = Descriptor.MessageTypes[11];
        internal__static_OwnChatMessageSentPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnChatMessageSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnChatMessageSentPushUp.Builder>(internal__static_OwnChatMessageSentPushUp__Descriptor,
                new string[] { "UserId", "Timestamp", "Message", });
        internal__static_ChatMessageReceivedPushUp__Descriptor = Descriptor.MessageTypes[12];
        internal__static_ChatMessageReceivedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ChatMessageReceivedPushUp, global::Dalsavik.Protobuf.Protocol.ChatMessageReceivedPushUp.Builder>(internal__static_ChatMessageReceivedPushUp__Descriptor,
                new string[] { "UserId", "Timestamp", "Message", });
        // Index 13, also extension 13. SocialNetworkCode, Invitations and GroupId pair with the
        // descriptor's fields in that order.
        internal__static_OwnSocialNetworkInvitationsSentPushUp__Descriptor = Descriptor.MessageTypes[13];
        internal__static_OwnSocialNetworkInvitationsSentPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnSocialNetworkInvitationsSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnSocialNetworkInvitationsSentPushUp.Builder>(internal__static_OwnSocialNetworkInvitationsSentPushUp__Descriptor,
                new string[] { "SocialNetworkCode", "Invitations", "GroupId", });
        // This pair must be assigned before the next line, which reads NestedTypes from this
        // descriptor field. With the order reversed, that line would dereference a null field and
        // throw.
        internal__static_ContactsAddedPushUp__Descriptor = Descriptor.MessageTypes[14];
        internal__static_ContactsAddedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp, global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp.Builder>(internal__static_ContactsAddedPushUp__Descriptor,
                new string[] { "ExternalNetwork", "Contacts", });
        // Nested descriptors come from the parent. NestedTypes[0] is the first, and here the only,
        // message declared inside ContactsAddedPushUp.
        internal__static_ContactsAddedPushUp_Contact__Descriptor = internal__static_ContactsAddedPushUp__Descriptor.NestedTypes[0];
        // The names list Contact_ because a property named Contact inside the class Contact would
        // share its enclosing type's name, which C# rejects (CS0542).
        internal__static_ContactsAddedPushUp_Contact__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp.Types.Contact, global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp.Types.Contact.Builder>(internal__static_ContactsAddedPushUp_Contact__Descriptor,
                new string[] { "Contact_", "GroupId", "UtcTimestamp", });
        // Index 15, also extension 15. ContactsMatched's table lists ExternalNetwork like
        // ContactsAdded's, but its second name is ContactsMatched.
        internal__static_ContactsMatchedPushUp__Descriptor = Descriptor.MessageTypes[15];
        internal__static_ContactsMatchedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsMatchedPushUp, global::Dalsavik.Protobuf.Protocol.ContactsMatchedPushUp.Builder>(internal__static_ContactsMatchedPushUp__Descriptor,
                new string[] { "ExternalNetwork", "ContactsMatched", });
        // Index 16, while its handle is extension 18. NbScannedContacts and NbTotalContacts are
        // its two names.
        internal__static_ContactsSyncInProgressPushUp__Descriptor = Descriptor.MessageTypes[16];
        internal__static_ContactsSyncInProgressPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsSyncInProgressPushUp, global::Dalsavik.Protobuf.Protocol.ContactsSyncInProgressPushUp.Builder>(internal__static_ContactsSyncInProgressPushUp__Descriptor,
                new string[] { "NbScannedContacts", "NbTotalContacts", });
        // Index 17, extension 16. OwnExternalInvitationsSent sits one position later in message
        // order than in extension order.
        internal__static_OwnExternalInvitationsSentPushUp__Descriptor = Descriptor.MessageTypes[17];
        internal__static_OwnExternalInvitationsSentPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnExternalInvitationsSentPushUp, global::Dalsavik.Protobuf.Protocol.OwnExternalInvitationsSentPushUp.Builder>(internal__static_OwnExternalInvitationsSentPushUp__Descriptor,
                new string[] { "ExternalContactRequestedEvent", });
        // Index 18, extension 17. OldExternalContact, Contact and GroupId are its three names.
        internal__static_ExternalContactRegisteredPushUp__Descriptor = Descriptor.MessageTypes[18];
        internal__static_ExternalContactRegisteredPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContactRegisteredPushUp, global::Dalsavik.Protobuf.Protocol.ExternalContactRegisteredPushUp.Builder>(internal__static_ExternalContactRegisteredPushUp__Descriptor,
                new string[] { "OldExternalContact", "Contact", "GroupId", });
        // Index 19, also extension 19. It closes the 40000-band messages before the conference
        // messages begin at 20.
        internal__static_ContactsSuggestionPushUp__Descriptor = Descriptor.MessageTypes[19];
        internal__static_ContactsSuggestionPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsSuggestionPushUp, global::Dalsavik.Protobuf.Protocol.ContactsSuggestionPushUp.Builder>(internal__static_ContactsSuggestionPushUp__Descriptor,
                new string[] { "SuggestedContacts", });
        // Seven names, the longest list in this delegate. ConferenceOfferCreated's six comes next.
        internal__static_InvitationReceivedPushUp__Descriptor = Descriptor.MessageTypes[20];
        internal__static_InvitationReceivedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp, global::Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp.Builder>(internal__static_InvitationReceivedPushUp__Descriptor,
                new string[] { "ConferenceId", "SecurityToken", "ConferenceManagerHost", "ConferenceManagerPort", "InviterId", "Invitations", "ConferenceInfo", });
        // Index 21, also extension 21. UserInvited lists ConferenceId, InviterId and Invitations,
        // a subset of InvitationReceived's seven names.
        internal__static_UserInvitedPushUp__Descriptor = Descriptor.MessageTypes[21];
        internal__static_UserInvitedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserInvitedPushUp, global::Dalsavik.Protobuf.Protocol.UserInvitedPushUp.Builder>(internal__static_UserInvitedPushUp__Descriptor,
                new string[] { "ConferenceId", "InviterId", "Invitations", });
        // Index 22, but its handle is extension 27. The Own variant drops InviterId from
        // UserInvited's list.
        internal__static_OwnUserInvitedPushUp__Descriptor = Descriptor.MessageTypes[22];
        internal__static_OwnUserInvitedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnUserInvitedPushUp, global::Dalsavik.Protobuf.Protocol.OwnUserInvitedPushUp.Builder>(internal__static_OwnUserInvitedPushUp__Descriptor,
                new string[] { "ConferenceId", "Invitations", });
        // Indices 23 and 24 pair with extensions 22 and 23, one below each. OwnUserInvited, at
        // message index 22, moved ahead of them in message order.
        internal__static_UserSwitchedPushUp__Descriptor = Descriptor.MessageTypes[23];
        internal__static_UserSwitchedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserSwitchedPushUp, global::Dalsavik.Protobuf.Protocol.UserSwitchedPushUp.Builder>(internal__static_UserSwitchedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", });
        internal__static_OwnUserSwitchedPushUp__Descriptor = Descriptor.MessageTypes[24];
        internal__static_OwnUserSwitchedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnUserSwitchedPushUp, global::Dalsavik.Protobuf.Protocol.OwnUserSwitchedPushUp.Builder>(internal__static_OwnUserSwitchedPushUp__Descriptor,
                new string[] { "ConferenceId", });
        // Index 25, extension 24. UserStatus is the third name, after ConferenceId and UserId.
        internal__static_UserStatusUpdatedPushUp__Descriptor = Descriptor.MessageTypes[25];
        internal__static_UserStatusUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserStatusUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.UserStatusUpdatedPushUp.Builder>(internal__static_UserStatusUpdatedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", "UserStatus", });
        // Index 26 carries DemoUserStatusUpdated, with the same names as index 25. Its handle is
        // created from extension 35, far from extension 24, which the non-Demo type uses.
        internal__static_DemoUserStatusUpdatedPushUp__Descriptor = Descriptor.MessageTypes[26];
        internal__static_DemoUserStatusUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoUserStatusUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.DemoUserStatusUpdatedPushUp.Builder>(internal__static_DemoUserStatusUpdatedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", "UserStatus", });
        // Index 27, extension 26. Its five names are InvitationReceived's list without InviterId
        // and Invitations.
        internal__static_OwnConferenceCreatedPushUp__Descriptor = Descriptor.MessageTypes[27];
        internal__static_OwnConferenceCreatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnConferenceCreatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnConferenceCreatedPushUp.Builder>(internal__static_OwnConferenceCreatedPushUp__Descriptor,
                new string[] { "ConferenceId", "SecurityToken", "ConferenceManagerHost", "ConferenceManagerPort", "ConferenceInfo", });
        // Indices 28 and 29 match extensions 28 and 29. Each of these two tables lists only
        // ConferenceId.
        internal__static_OwnConferenceJoinedPushUp__Descriptor = Descriptor.MessageTypes[28];
        internal__static_OwnConferenceJoinedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnConferenceJoinedPushUp, global::Dalsavik.Protobuf.Protocol.OwnConferenceJoinedPushUp.Builder>(internal__static_OwnConferenceJoinedPushUp__Descriptor,
                new string[] { "ConferenceId", });
        internal__static_OwnConferenceDeclinedPushUp__Descriptor = Descriptor.MessageTypes[29];
        internal__static_OwnConferenceDeclinedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnConferenceDeclinedPushUp, global::Dalsavik.Protobuf.Protocol.OwnConferenceDeclinedPushUp.Builder>(internal__static_OwnConferenceDeclinedPushUp__Descriptor,
                new string[] { "ConferenceId", });
        // Index 30 carries ConferenceDestroyed, extension 25. Status is its second name.
        internal__static_ConferenceDestroyedPushUp__Descriptor = Descriptor.MessageTypes[30];
        internal__static_ConferenceDestroyedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceDestroyedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceDestroyedPushUp.Builder>(internal__static_ConferenceDestroyedPushUp__Descriptor,
                new string[] { "ConferenceId", "Status", });
        // Index 31, extension 30, with the names ConferenceId and InviterId.
        internal__static_WhisperInvitationReceivedPushUp__Descriptor = Descriptor.MessageTypes[31];
        internal__static_WhisperInvitationReceivedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperInvitationReceivedPushUp, global::Dalsavik.Protobuf.Protocol.WhisperInvitationReceivedPushUp.Builder>(internal__static_WhisperInvitationReceivedPushUp__Descriptor,
                new string[] { "ConferenceId", "InviterId", });
        // Indices 32 and 33 build tables with identical names, ConferenceId and GuestId, for
        // WhisperAccepted and WhisperDeclined.
        internal__static_WhisperAcceptedPushUp__Descriptor = Descriptor.MessageTypes[32];
        internal__static_WhisperAcceptedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperAcceptedPushUp, global::Dalsavik.Protobuf.Protocol.WhisperAcceptedPushUp.Builder>(internal__static_WhisperAcceptedPushUp__Descriptor,
                new string[] { "ConferenceId", "GuestId", });
        internal__static_WhisperDeclinedPushUp__Descriptor = Descriptor.MessageTypes[33];
        internal__static_WhisperDeclinedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperDeclinedPushUp, global::Dalsavik.Protobuf.Protocol.WhisperDeclinedPushUp.Builder>(internal__static_WhisperDeclinedPushUp__Descriptor,
                new string[] { "ConferenceId", "GuestId", });
        // Index 34, extension 33, the last whisper type. The next index, 35, is the first message
        // with no handle.
        internal__static_WhisperLeftPushUp__Descriptor = Descriptor.MessageTypes[34];
        internal__static_WhisperLeftPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.WhisperLeftPushUp, global::Dalsavik.Protobuf.Protocol.WhisperLeftPushUp.Builder>(internal__static_WhisperLeftPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", });
        // Message 35, with no matching extension creation below.
        internal__static_DemoUserJoinedPushUp__Descriptor = Descriptor.MessageTypes[35];
        internal__static_DemoUserJoinedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoUserJoinedPushUp, global::Dalsavik.Protobuf.Protocol.DemoUserJoinedPushUp.Builder>(internal__static_DemoUserJoinedPushUp__Descriptor,
                new string[] { "User", "MediaId", });
        // Message 36, also without an extension. DemoConferenceAnswerCreatedPushUp at 39 is the
        // next Demo type that has one.
        internal__static_DemoUserLeftPushUp__Descriptor = Descriptor.MessageTypes[36];
        internal__static_DemoUserLeftPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoUserLeftPushUp, global::Dalsavik.Protobuf.Protocol.DemoUserLeftPushUp.Builder>(internal__static_DemoUserLeftPushUp__Descriptor,
                new string[] { "UserId", });
        // Offer pushes list DeviceType. Answer pushes have no such field, so the two name lists
        // differ.
        internal__static_ConferenceOfferCreatedPushUp__Descriptor = Descriptor.MessageTypes[37];
        internal__static_ConferenceOfferCreatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceOfferCreatedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceOfferCreatedPushUp.Builder>(internal__static_ConferenceOfferCreatedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", "Offer", "Candidates", "DeviceType", "QualityIndicator", });
        // Index 38, extension 37. Five names, with Answer in the third position, where the offer
        // table has Offer.
        internal__static_ConferenceAnswerCreatedPushUp__Descriptor = Descriptor.MessageTypes[38];
        internal__static_ConferenceAnswerCreatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceAnswerCreatedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceAnswerCreatedPushUp.Builder>(internal__static_ConferenceAnswerCreatedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", "Answer", "Candidates", "QualityIndicator", });
        // The Demo answer has the same field names as the regular answer at index 38, but it is a
        // separate C# type with its own table.
        internal__static_DemoConferenceAnswerCreatedPushUp__Descriptor = Descriptor.MessageTypes[39];
        internal__static_DemoConferenceAnswerCreatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceAnswerCreatedPushUp, global::Dalsavik.Protobuf.Protocol.DemoConferenceAnswerCreatedPushUp.Builder>(internal__static_DemoConferenceAnswerCreatedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", "Answer", "Candidates", "QualityIndicator", });
        // Index 40, extension 38. The two names are ConferenceId and UserId.
        internal__static_ConferenceOfferRequestedPushUp__Descriptor = Descriptor.MessageTypes[40];
        internal__static_ConferenceOfferRequestedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceOfferRequestedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceOfferRequestedPushUp.Builder>(internal__static_ConferenceOfferRequestedPushUp__Descriptor,
                new string[] { "ConferenceId", "UserId", });
        // Index 41, extension 39. This pair must precede the next line, which reads NestedTypes
        // from this descriptor field.
        internal__static_ConferenceUserQualityChangedPushUp__Descriptor = Descriptor.MessageTypes[41];
        internal__static_ConferenceUserQualityChangedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp.Builder>(internal__static_ConferenceUserQualityChangedPushUp__Descriptor,
                new string[] { "ConferenceId", "QualityIndicators", });
        // NestedTypes[0] of ConferenceUserQualityChangedPushUp is QualityIndicator.
        internal__static_ConferenceUserQualityChangedPushUp_QualityIndicator__Descriptor = internal__static_ConferenceUserQualityChangedPushUp__Descriptor.NestedTypes[0];
        // QualityIndicator_ carries a trailing underscore for the same reason as Contact_: a
        // property named QualityIndicator inside the class QualityIndicator would share its
        // enclosing type's name.
        internal__static_ConferenceUserQualityChangedPushUp_QualityIndicator__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp.Types.QualityIndicator, global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp.Types.QualityIndicator.Builder>(internal__static_ConferenceUserQualityChangedPushUp_QualityIndicator__Descriptor,
                new string[] { "UserId", "QualityIndicator_", });
        // Index 42, extension 40. FromUserId, rather than UserId, names the second field here.
        internal__static_ConferenceCodecQualityRequestedPushUp__Descriptor = Descriptor.MessageTypes[42];
        internal__static_ConferenceCodecQualityRequestedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceCodecQualityRequestedPushUp, global::Dalsavik.Protobuf.Protocol.ConferenceCodecQualityRequestedPushUp.Builder>(internal__static_ConferenceCodecQualityRequestedPushUp__Descriptor,
                new string[] { "ConferenceId", "FromUserId", "QualityIndicator", });
        // Indices 43, 44 and 45 map to extensions 41, 42 and 43. Added and Modified both list
        // Group; Removed lists only GroupId.
        internal__static_OwnGroupAddedPushUp__Descriptor = Descriptor.MessageTypes[43];
        internal__static_OwnGroupAddedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnGroupAddedPushUp, global::Dalsavik.Protobuf.Protocol.OwnGroupAddedPushUp.Builder>(internal__static_OwnGroupAddedPushUp__Descriptor,
                new string[] { "Group", });
        internal__static_OwnGroupModifiedPushUp__Descriptor = Descriptor.MessageTypes[44];
        internal__static_OwnGroupModifiedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnGroupModifiedPushUp, global::Dalsavik.Protobuf.Protocol.OwnGroupModifiedPushUp.Builder>(internal__static_OwnGroupModifiedPushUp__Descriptor,
                new string[] { "Group", });
        internal__static_OwnGroupRemovedPushUp__Descriptor = Descriptor.MessageTypes[45];
        internal__static_OwnGroupRemovedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnGroupRemovedPushUp, global::Dalsavik.Protobuf.Protocol.OwnGroupRemovedPushUp.Builder>(internal__static_OwnGroupRemovedPushUp__Descriptor,
                new string[] { "GroupId", });
        // Index 46, extension 44. PresenceStatus comes last, after Timestamp and UserId.
        internal__static_PresenceUpdatedPushUp__Descriptor = Descriptor.MessageTypes[46];
        internal__static_PresenceUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PresenceUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.PresenceUpdatedPushUp.Builder>(internal__static_PresenceUpdatedPushUp__Descriptor,
                new string[] { "Timestamp", "UserId", "PresenceStatus", });
        // Index 47, extension 48. The Own variant drops UserId.
        internal__static_OwnPresenceUpdatedPushUp__Descriptor = Descriptor.MessageTypes[47];
        internal__static_OwnPresenceUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnPresenceUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnPresenceUpdatedPushUp.Builder>(internal__static_OwnPresenceUpdatedPushUp__Descriptor,
                new string[] { "Timestamp", "PresenceStatus", });
        // Index 48, extension 45, with the names UserId and Profile. The Own variant at 49 keeps
        // only Profile.
        internal__static_ProfileUpdatedPushUp__Descriptor = Descriptor.MessageTypes[48];
        internal__static_ProfileUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ProfileUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.ProfileUpdatedPushUp.Builder>(internal__static_ProfileUpdatedPushUp__Descriptor,
                new string[] { "UserId", "Profile", });
        internal__static_OwnProfileUpdatedPushUp__Descriptor = Descriptor.MessageTypes[49];
        internal__static_OwnProfileUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnProfileUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnProfileUpdatedPushUp.Builder>(internal__static_OwnProfileUpdatedPushUp__Descriptor,
                new string[] { "Profile", });
        // Index 50, extension 46, with the names Version, UserId and PhotoId. The Own variant at
        // 51, extension 49, drops UserId.
        internal__static_AvatarUpdatedPushUp__Descriptor = Descriptor.MessageTypes[50];
        internal__static_AvatarUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.AvatarUpdatedPushUp.Builder>(internal__static_AvatarUpdatedPushUp__Descriptor,
                new string[] { "Version", "UserId", "PhotoId", });
        internal__static_OwnAvatarUpdatedPushUp__Descriptor = Descriptor.MessageTypes[51];
        internal__static_OwnAvatarUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnAvatarUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.OwnAvatarUpdatedPushUp.Builder>(internal__static_OwnAvatarUpdatedPushUp__Descriptor,
                new string[] { "Version", "PhotoId", });
        // From index 52 on, the message index runs two above the extension index, except for the
        // two event types swapped at 59 and 60. OwnEventsCleared is index 52, extension 50.
        internal__static_OwnEventsClearedPushUp__Descriptor = Descriptor.MessageTypes[52];
        internal__static_OwnEventsClearedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnEventsClearedPushUp, global::Dalsavik.Protobuf.Protocol.OwnEventsClearedPushUp.Builder>(internal__static_OwnEventsClearedPushUp__Descriptor,
                new string[] { "Timestamp", "BadgeCounterTypes", });
        // Index 53, extension 51. Its only name is Timestamp.
        internal__static_OwnActivitiesClearedPushUp__Descriptor = Descriptor.MessageTypes[53];
        internal__static_OwnActivitiesClearedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnActivitiesClearedPushUp, global::Dalsavik.Protobuf.Protocol.OwnActivitiesClearedPushUp.Builder>(internal__static_OwnActivitiesClearedPushUp__Descriptor,
                new string[] { "Timestamp", });
        // Index 54, extension 52. The next line reads NestedTypes from this descriptor, so this
        // assignment must come first.
        internal__static_ExternalAuthenticationRequiredPushUp__Descriptor = Descriptor.MessageTypes[54];
        internal__static_ExternalAuthenticationRequiredPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp, global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp.Builder>(internal__static_ExternalAuthenticationRequiredPushUp__Descriptor,
                new string[] { "ExternalNetwork", "Params", });
        // Param is the only nested type of ExternalAuthenticationRequiredPushUp.
        internal__static_ExternalAuthenticationRequiredPushUp_Param__Descriptor = internal__static_ExternalAuthenticationRequiredPushUp__Descriptor.NestedTypes[0];
        // Key and Value pair with Param's two fields. Unlike the other two nested types, neither
        // name needs a trailing underscore, since no field is named like the class.
        internal__static_ExternalAuthenticationRequiredPushUp_Param__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp.Types.Param, global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp.Types.Param.Builder>(internal__static_ExternalAuthenticationRequiredPushUp_Param__Descriptor,
                new string[] { "Key", "Value", });
        // Indices 55 to 57 pair with extensions 53 to 55. Each scheduled-conference table lists a
        // single name.
        internal__static_ScheduledConferenceActivityAddedPushUp__Descriptor = Descriptor.MessageTypes[55];
        internal__static_ScheduledConferenceActivityAddedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityAddedPushUp, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityAddedPushUp.Builder>(internal__static_ScheduledConferenceActivityAddedPushUp__Descriptor,
                new string[] { "ScheduledConferencesAdded", });
        internal__static_ScheduledConferenceActivityUpdatedPushUp__Descriptor = Descriptor.MessageTypes[56];
        internal__static_ScheduledConferenceActivityUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityUpdatedPushUp.Builder>(internal__static_ScheduledConferenceActivityUpdatedPushUp__Descriptor,
                new string[] { "ScheduledConferencesUpdated", });
        // MeetDeletedIds is the only name in index 57's table.
        internal__static_ScheduledConferenceActivityDeletedPushUp__Descriptor = Descriptor.MessageTypes[57];
        internal__static_ScheduledConferenceActivityDeletedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityDeletedPushUp, global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityDeletedPushUp.Builder>(internal__static_ScheduledConferenceActivityDeletedPushUp__Descriptor,
                new string[] { "MeetDeletedIds", });
        // The message order is Added, Updated, Deleted. The extension order below is Added,
        // Deleted, Updated, and the indices differ accordingly.
        internal__static_EventAddedPushUp__Descriptor = Descriptor.MessageTypes[58];
        internal__static_EventAddedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventAddedPushUp, global::Dalsavik.Protobuf.Protocol.EventAddedPushUp.Builder>(internal__static_EventAddedPushUp__Descriptor,
                new string[] { "EventAdded", });
        internal__static_EventUpdatedPushUp__Descriptor = Descriptor.MessageTypes[59];
        internal__static_EventUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.EventUpdatedPushUp.Builder>(internal__static_EventUpdatedPushUp__Descriptor,
                new string[] { "EventUpdated", });
        internal__static_EventDeletedPushUp__Descriptor = Descriptor.MessageTypes[60];
        internal__static_EventDeletedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventDeletedPushUp, global::Dalsavik.Protobuf.Protocol.EventDeletedPushUp.Builder>(internal__static_EventDeletedPushUp__Descriptor,
                new string[] { "EventIds", });
        // Index 61, extension 59. Favorites is the only name.
        internal__static_FavoritesUpdatedPushUp__Descriptor = Descriptor.MessageTypes[61];
        internal__static_FavoritesUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.FavoritesUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.FavoritesUpdatedPushUp.Builder>(internal__static_FavoritesUpdatedPushUp__Descriptor,
                new string[] { "Favorites", });
        // Indices 62 to 65 pair with extensions 60 to 63. Each of these four tables lists one
        // name, except MeetingReadTimestampUpdated's, which lists two.
        internal__static_MeetingAddedOrUpdatedPushUp__Descriptor = Descriptor.MessageTypes[62];
        internal__static_MeetingAddedOrUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingAddedOrUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.MeetingAddedOrUpdatedPushUp.Builder>(internal__static_MeetingAddedOrUpdatedPushUp__Descriptor,
                new string[] { "Meetings", });
        internal__static_MeetingEventAddedOrUpdatedPushUp__Descriptor = Descriptor.MessageTypes[63];
        internal__static_MeetingEventAddedOrUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingEventAddedOrUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.MeetingEventAddedOrUpdatedPushUp.Builder>(internal__static_MeetingEventAddedOrUpdatedPushUp__Descriptor,
                new string[] { "MeetingEvents", });
        internal__static_MeetingReadTimestampUpdatedPushUp__Descriptor = Descriptor.MessageTypes[64];
        internal__static_MeetingReadTimestampUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingReadTimestampUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.MeetingReadTimestampUpdatedPushUp.Builder>(internal__static_MeetingReadTimestampUpdatedPushUp__Descriptor,
                new string[] { "MeetingId", "ReadTimestamp", });
        // Index 65 is the highest MessageTypes index read, so the descriptor must hold at least 66
        // top-level messages, or this line throws.
        internal__static_BadgeCounterUpdatedPushUp__Descriptor = Descriptor.MessageTypes[65];
        internal__static_BadgeCounterUpdatedPushUp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadgeCounterUpdatedPushUp, global::Dalsavik.Protobuf.Protocol.BadgeCounterUpdatedPushUp.Builder>(internal__static_BadgeCounterUpdatedPushUp__Descriptor,
                new string[] { "BadgeCounters", });
        // Extensions[i] follows the order of extension declarations in the serialized file, 0
        // through 76, for 77 handles in all. That order differs from MessageTypes. For example,
        // OwnContactSubscriptionDeclinedPushUp is extension 2 but message 4. CreateInstance fails
        // if the descriptor's field type does not match the generic argument.
        SystemPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.SystemPushUp>.CreateInstance(Descriptor.Extensions[0]);
        // CreateInstance builds each handle from the FieldDescriptor at that index, so the
        // handle's number and extended message come from the descriptor. The constants at the top
        // of the class play no part here.
        ErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ErrorPushUp>.CreateInstance(Descriptor.Extensions[1]);
        OwnContactSubscriptionDeclinedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionDeclinedPushUp>.CreateInstance(Descriptor.Extensions[2]);
        ContactSubscriptionAcceptedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedPushUp>.CreateInstance(Descriptor.Extensions[3]);
        OwnContactSubscriptionAcceptedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnContactSubscriptionAcceptedPushUp>.CreateInstance(Descriptor.Extensions[4]);
        OwnContactGroupChangedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnContactGroupChangedPushUp>.CreateInstance(Descriptor.Extensions[5]);
        // Index 6. The handle assigned here is the one RegisterAllExtensions adds seventh, so both
        // lists must change together when an extension is inserted.
        UserRegisteredPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.UserRegisteredPushUp>.CreateInstance(Descriptor.Extensions[6]);
        ContactSubscriptionReceivedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionReceivedPushUp>.CreateInstance(Descriptor.Extensions[7]);
        OwnContactSubscribedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnContactSubscribedPushUp>.CreateInstance(Descriptor.Extensions[8]);
        OwnContactRemovedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnContactRemovedPushUp>.CreateInstance(Descriptor.Extensions[9]);
        OwnDalsavikInvitationSentPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnDalsavikInvitationSentPushUp>.CreateInstance(Descriptor.Extensions[10]);
        OwnChatMessageSentPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnChatMessageSentPushUp>.CreateInstance(Descriptor.Extensions[11]);
        ChatMessageReceivedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ChatMessageReceivedPushUp>.CreateInstance(Descriptor.Extensions[12]);
        OwnSocialNetworkInvitationsSentPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnSocialNetworkInvitationsSentPushUp>.CreateInstance(Descriptor.Extensions[13]);
        // Index 14, ContactsAdded. Only the outer type gets a handle; the nested Contact's
        // descriptor was set earlier from NestedTypes.
        ContactsAddedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsAddedPushUp>.CreateInstance(Descriptor.Extensions[14]);
        ContactsMatchedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsMatchedPushUp>.CreateInstance(Descriptor.Extensions[15]);
        OwnExternalInvitationsSentPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnExternalInvitationsSentPushUp>.CreateInstance(Descriptor.Extensions[16]);
        ExternalContactRegisteredPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ExternalContactRegisteredPushUp>.CreateInstance(Descriptor.Extensions[17]);
        // Indices 18 and 19, ContactsSyncInProgress and ContactsSuggestion, close the first twenty
        // handles.
        ContactsSyncInProgressPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsSyncInProgressPushUp>.CreateInstance(Descriptor.Extensions[18]);
        ContactsSuggestionPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsSuggestionPushUp>.CreateInstance(Descriptor.Extensions[19]);
        // From extension 20 on, the conference pushes follow. Their indices still run one by one,
        // even though the field numbers jump to 41000.
        InvitationReceivedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.InvitationReceivedPushUp>.CreateInstance(Descriptor.Extensions[20]);
        UserInvitedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.UserInvitedPushUp>.CreateInstance(Descriptor.Extensions[21]);
        UserSwitchedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.UserSwitchedPushUp>.CreateInstance(Descriptor.Extensions[22]);
        OwnUserSwitchedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnUserSwitchedPushUp>.CreateInstance(Descriptor.Extensions[23]);
        UserStatusUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.UserStatusUpdatedPushUp>.CreateInstance(Descriptor.Extensions[24]);
        ConferenceDestroyedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceDestroyedPushUp>.CreateInstance(Descriptor.Extensions[25]);
        // Index 26 for OwnConferenceCreated, number 41006: 41006 − 40980 = 26.
        OwnConferenceCreatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnConferenceCreatedPushUp>.CreateInstance(Descriptor.Extensions[26]);
        // Index 27, OwnUserInvited, whose message index is 22.
        OwnUserInvitedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnUserInvitedPushUp>.CreateInstance(Descriptor.Extensions[27]);
        OwnConferenceJoinedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnConferenceJoinedPushUp>.CreateInstance(Descriptor.Extensions[28]);
        OwnConferenceDeclinedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnConferenceDeclinedPushUp>.CreateInstance(Descriptor.Extensions[29]);
        WhisperInvitationReceivedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.WhisperInvitationReceivedPushUp>.CreateInstance(Descriptor.Extensions[30]);
        WhisperAcceptedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.WhisperAcceptedPushUp>.CreateInstance(Descriptor.Extensions[31]);
        WhisperDeclinedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.WhisperDeclinedPushUp>.CreateInstance(Descriptor.Extensions[32]);
        WhisperLeftPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.WhisperLeftPushUp>.CreateInstance(Descriptor.Extensions[33]);
        // Index 34, number 41020. After 41013 the numbers skip six, but the index moves on by one,
        // from 33 to 34.
        DemoConferenceAnswerCreatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.DemoConferenceAnswerCreatedPushUp>.CreateInstance(Descriptor.Extensions[34]);
        DemoUserStatusUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.DemoUserStatusUpdatedPushUp>.CreateInstance(Descriptor.Extensions[35]);
        // Index 36, number 41040: 41040 − 41004 = 36.
        ConferenceOfferCreatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceOfferCreatedPushUp>.CreateInstance(Descriptor.Extensions[36]);
        ConferenceAnswerCreatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceAnswerCreatedPushUp>.CreateInstance(Descriptor.Extensions[37]);
        ConferenceOfferRequestedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceOfferRequestedPushUp>.CreateInstance(Descriptor.Extensions[38]);
        // Index 39, number 41050, after another skip in the numbers from 41042.
        ConferenceUserQualityChangedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceUserQualityChangedPushUp>.CreateInstance(Descriptor.Extensions[39]);
        ConferenceCodecQualityRequestedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceCodecQualityRequestedPushUp>.CreateInstance(Descriptor.Extensions[40]);
        // Index 41, number 42000, the first of the three group handles.
        OwnGroupAddedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnGroupAddedPushUp>.CreateInstance(Descriptor.Extensions[41]);
        OwnGroupModifiedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnGroupModifiedPushUp>.CreateInstance(Descriptor.Extensions[42]);
        OwnGroupRemovedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnGroupRemovedPushUp>.CreateInstance(Descriptor.Extensions[43]);
        // Index 44, number 43000, the start of the presence and profile handles.
        PresenceUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.PresenceUpdatedPushUp>.CreateInstance(Descriptor.Extensions[44]);
        ProfileUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ProfileUpdatedPushUp>.CreateInstance(Descriptor.Extensions[45]);
        AvatarUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedPushUp>.CreateInstance(Descriptor.Extensions[46]);
        OwnProfileUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnProfileUpdatedPushUp>.CreateInstance(Descriptor.Extensions[47]);
        OwnPresenceUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnPresenceUpdatedPushUp>.CreateInstance(Descriptor.Extensions[48]);
        OwnAvatarUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnAvatarUpdatedPushUp>.CreateInstance(Descriptor.Extensions[49]);
        // Index 50, number 44000, the first of the 44000-band handles.
        OwnEventsClearedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnEventsClearedPushUp>.CreateInstance(Descriptor.Extensions[50]);
        OwnActivitiesClearedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnActivitiesClearedPushUp>.CreateInstance(Descriptor.Extensions[51]);
        ExternalAuthenticationRequiredPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp>.CreateInstance(Descriptor.Extensions[52]);
        // Indices 53 to 55 belong to the scheduled-conference handles, numbers 44003 to 44005.
        ScheduledConferenceActivityAddedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityAddedPushUp>.CreateInstance(Descriptor.Extensions[53]);
        ScheduledConferenceActivityUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityUpdatedPushUp>.CreateInstance(Descriptor.Extensions[54]);
        ScheduledConferenceActivityDeletedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ScheduledConferenceActivityDeletedPushUp>.CreateInstance(Descriptor.Extensions[55]);
        // EventDeleted is extension 57 and EventUpdated is 58, the reverse of their message
        // indices 60 and 59.
        EventAddedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.EventAddedPushUp>.CreateInstance(Descriptor.Extensions[56]);
        EventDeletedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.EventDeletedPushUp>.CreateInstance(Descriptor.Extensions[57]);
        EventUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.EventUpdatedPushUp>.CreateInstance(Descriptor.Extensions[58]);
        // Index 59, number 44009, the last handle before the numbers jump to 44021.
        FavoritesUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.FavoritesUpdatedPushUp>.CreateInstance(Descriptor.Extensions[59]);
        // Index 60, number 44021, after the jump over 44010 to 44020. From here the offset from
        // number to index is 43961.
        MeetingAddedOrUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingAddedOrUpdatedPushUp>.CreateInstance(Descriptor.Extensions[60]);
        MeetingEventAddedOrUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingEventAddedOrUpdatedPushUp>.CreateInstance(Descriptor.Extensions[61]);
        MeetingReadTimestampUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingReadTimestampUpdatedPushUp>.CreateInstance(Descriptor.Extensions[62]);
        // Index 63. Every handle up to here carries a payload type whose descriptor and table were
        // set earlier in this delegate.
        BadgeCounterUpdatedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.BadgeCounterUpdatedPushUp>.CreateInstance(Descriptor.Extensions[63]);
        // Extension 64 is the only one whose payload type, SessionEndedEvent, comes from a
        // dependency rather than this file's messages.
        SessionEndedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.SessionEndedEvent>.CreateInstance(Descriptor.Extensions[64]);
        // Index 65, number 70010. The error handles run from 65 to 76 in number order.
        InternalServerErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.InternalServerError>.CreateInstance(Descriptor.Extensions[65]);
        TransientErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.TransientError>.CreateInstance(Descriptor.Extensions[66]);
        BadProtocolVersionErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError>.CreateInstance(Descriptor.Extensions[67]);
        // Index 68, number 70013: 70013 − 69945 = 68.
        MaxConferenceUserReachedErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError>.CreateInstance(Descriptor.Extensions[68]);
        CrossInvitationErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.CrossInvitationError>.CreateInstance(Descriptor.Extensions[69]);
        NotAuthorizedErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.NotAuthorizedError>.CreateInstance(Descriptor.Extensions[70]);
        NotFoundErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.NotFoundError>.CreateInstance(Descriptor.Extensions[71]);
        AccountNotActivatedErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError>.CreateInstance(Descriptor.Extensions[72]);
        AlreadyLoggedErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError>.CreateInstance(Descriptor.Extensions[73]);
        // Index 74, number 70019, the LoginFailed handle.
        LoginFailedPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.LoginFailedError>.CreateInstance(Descriptor.Extensions[74]);
        ParsingErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ParsingError>.CreateInstance(Descriptor.Extensions[75]);
        // Extension 76 is the last. Descriptor.Extensions therefore has 77 entries, and a further
        // index would be out of range.
        InvalidEmailErrorPushUp = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.InvalidEmailError>.CreateInstance(Descriptor.Extensions[76]);
        // A fresh registry for this descriptor's own options. It is separate from any registry the
        // application builds for parsing pushes.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Safe here because the assigner runs after every handle above has been created. Calling
        // it earlier would add null handles.
        RegisterAllExtensions(registry);
        // The registries of all dependencies are added as well, so options and extensions declared
        // in those files resolve while this descriptor is interpreted.
        global::Dalsavik.Protobuf.Protocol.DalsavikClientCommon.RegisterAllExtensions(registry);
        // Each of these classes had its Descriptor read to build the dependency array before this
        // delegate could run.
        global::Dalsavik.Protobuf.Protocol.DalsavikError.RegisterAllExtensions(registry);
        // All of these calls fill the same registry object. It ends up holding this file's 77
        // extensions plus whatever the dependency files declare.
        global::Dalsavik.Protobuf.Protocol.DalsavikEvent.RegisterAllExtensions(registry);
        // Covers the C# code-generation options and the Objective-C descriptor options this file
        // uses. Without them, those options would stay unparsed in the descriptor.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        // The last registration source. The registrations after this file's own follow the five
        // entries of the dependency array passed below, in the same order.
        global::google.protobuf.Objectivecdescriptor.RegisterAllExtensions(registry);
        // The registry lives in a local variable and is the delegate's return value. No field of
        // this class keeps a reference to it.
        return registry;
      };
      // Parses the bytes, links the result to the dependency descriptors and then calls the
      // assigner. Each dependency's Descriptor access runs its static constructor first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] { global::Dalsavik.Protobuf.Protocol.DalsavikClientCommon.Descriptor, global::Dalsavik.Protobuf.Protocol.DalsavikError.Descriptor, global::Dalsavik.Protobuf.Protocol.DalsavikEvent.Descriptor, global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor, global::google.protobuf.Objectivecdescriptor.Descriptor, }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
