/*
 * Builds, once per app domain, the protocol buffer file descriptor for a set of response and error
 * message types, and exposes typed handles for the 59 extensions it declares. The static
 * constructor decodes embedded descriptor bytes and hands them, with four dependency descriptors,
 * to the library, which then calls back into an assigner delegate. That delegate stores the root
 * descriptor, binds a descriptor and a reflection accessor table to each message type by index,
 * creates every extension handle, and returns a registry filled by RegisterAllExtensions and by
 * the dependencies. Callers read extension payloads through the handles and add them to a registry
 * before parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Dalsavik.Protobuf.Protocol {
  /// <summary>
  /// Holds only static state and is never instantiated; every field is set by the static
  /// constructor. Because the class declares an explicit static constructor, the runtime runs it
  /// once, before the first access to any static field, property or method, and makes other threads
  /// wait until it has finished. The DebuggerNonUserCode attribute makes the debugger step over
  /// these members by default. The class is internal, so its public members can be reached only
  /// from inside the same assembly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  internal static class DalsavikResponse {
    #region Static variables
    /// <summary>
    /// Handles for single, non-repeated, message-typed extensions, one per extension in the
    /// descriptor. Each field stays null until the assigner sets it from the Descriptor.Extensions
    /// entry at the matching position: AckResponse takes index 0, ErrorResponse index 1, and so on
    /// up to ConferenceFinishedErrorResponse at index 58. Callers pass a handle to an extendable
    /// message's extension accessors to get or set the typed payload. RegisterAllExtensions adds
    /// the same handle to a registry so that a parser decodes the field as this type rather than
    /// keeping its bytes as unknown fields.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AckResponse> AckResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ErrorResponse> ErrorResponse; 
    /// <summary>
    /// The order of these declarations has no effect on behaviour. Only the index each field is
    /// given in the assigner decides which descriptor extension it binds to, so moving a
    /// declaration is harmless but changing an index is not.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityResponse> CheckMailAvailabilityResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ReferralProgramLoadedResponse> ReferralProgramLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ActivitiesLoadedResponse> ActivitiesLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.BadgeCounterGetResponse> BadgeCounterGetResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedResponse> ContactSubscriptionAcceptedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsLoadedResponse> ContactsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DalsavikInvitationSentResponse> DalsavikInvitationSentResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactSubscribedResponse> ContactSubscribedResponse; 
    /// <summary>
    /// The four social network handles, from SocialNetworkInvitationsLoadedResponse to
    /// SocialNetworkAccessTokenGetResponse, are bound to extension indices 10 to 13 in this same
    /// order.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitationsLoadedResponse> SocialNetworkInvitationsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse> LinkedAccountGetResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SocialNetworkLinkGetResponse> SocialNetworkLinkGetResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SocialNetworkAccessTokenGetResponse> SocialNetworkAccessTokenGetResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsSyncResultResponse> ContactsSyncResultResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InvitationsSentResponse> InvitationsSentResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceCreatedResponse> ConferenceCreatedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse> ConferenceJoinedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UserInvitedResponse> UserInvitedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DemoConferenceCreatedResponse> DemoConferenceCreatedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse> DemoConferenceJoinedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceRejoinedResponse> ConferenceRejoinedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GuestAccessConferenceCreatedResponse> GuestAccessConferenceCreatedResponse; 
    /// <summary>
    /// OffersCreatedV2Response and AnswerCreatedV2Response keep V2 in both the field and the
    /// payload type name. Each payload type has its own nested FailedPeer message, and both of
    /// those are bound further down through NestedTypes[0].
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response> OffersCreatedV2Response; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response> AnswerCreatedV2Response; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactEventsLoadedResponse> ContactEventsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.EventsLoadedResponse> EventsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.FavoritesLoadedResponse> FavoritesLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingsLoadedResponse> MeetingsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingDetailsLoadedResponse> MeetingDetailsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingCreatedResponse> MeetingCreatedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MeetingGetResponse> MeetingGetResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GroupsLoadedResponse> GroupsLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GroupAddedResponse> GroupAddedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoggedInResponse> LoggedInResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.VersionCheckedResponse> VersionCheckedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ProfileLoadedResponse> ProfileLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AvatarLoadedResponse> AvatarLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.OwnProfileLoadedResponse> OwnProfileLoadedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedResponse> AvatarUpdatedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.PhoneAddedResponse> PhoneAddedResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactByLoginFoundResponse> ContactByLoginFoundResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactsFoundResponse> ContactsFoundResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.PstnPhoneNumberFoundResponse> PstnPhoneNumberFoundResponse; 
    /// <summary>
    /// From here on, the field name ends in Response but the payload type does not:
    /// InternalServerErrorResponse carries an InternalServerError. This class creates handles for
    /// these error payload types but holds no descriptor or accessor table for them. The fifteen
    /// handles from here to the end of the list are the ones whose FieldNumber constants run from
    /// 50010 to 50024.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InternalServerError> InternalServerErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.TransientError> TransientErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError> BadProtocolVersionErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError> MaxConferenceUserReachedErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CrossInvitationError> CrossInvitationErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.NotAuthorizedError> NotAuthorizedErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.NotFoundError> NotFoundErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError> AccountNotActivatedErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError> AlreadyLoggedErrorResponse; 
    /// <summary>
    /// Unlike its neighbours, this field has no Response suffix. Its constant below is likewise
    /// named LoginFailedErrorFieldNumber, so code that builds member names from a pattern must
    /// allow for this one exception.
    /// </summary>
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoginFailedError> LoginFailedError; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ParsingError> ParsingErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InvalidEmailError> InvalidEmailErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceNotFoundError> ConferenceNotFoundErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceNotStartedError> ConferenceNotStartedErrorResponse; 
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ConferenceFinishedError> ConferenceFinishedErrorResponse; 
    #endregion
    #region Constructors
    /// <summary>
    /// Adds each of the 59 extension handles to the given registry, in declaration order. A parser
    /// given this registry decodes these extension fields into typed payloads; without the call it
    /// keeps them as unknown fields. A call from outside first triggers the static constructor, so
    /// the handles are already set by then. The static constructor also calls this method on its
    /// own registry, which works only because that call comes after the last handle has been
    /// assigned.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Every handle must already be assigned when this line runs. Adding a new extension takes
      // three steps: declare the field, assign it in the assigner at its descriptor index, and add
      // it here. If the last step is skipped, parsers that use this registry will not recognize
      // the new extension.
      registry.Add(AckResponse);
      registry.Add(ErrorResponse);
      registry.Add(CheckMailAvailabilityResponse);
      registry.Add(ReferralProgramLoadedResponse);
      registry.Add(ActivitiesLoadedResponse);
      registry.Add(BadgeCounterGetResponse);
      registry.Add(ContactSubscriptionAcceptedResponse);
      registry.Add(ContactsLoadedResponse);
      registry.Add(DalsavikInvitationSentResponse);
      registry.Add(ContactSubscribedResponse);
      registry.Add(SocialNetworkInvitationsLoadedResponse);
      registry.Add(LinkedAccountGetResponse);
      registry.Add(SocialNetworkLinkGetResponse);
      registry.Add(SocialNetworkAccessTokenGetResponse);
      registry.Add(ContactsSyncResultResponse);
      registry.Add(InvitationsSentResponse);
      registry.Add(ConferenceCreatedResponse);
      registry.Add(ConferenceJoinedResponse);
      registry.Add(UserInvitedResponse);
      registry.Add(DemoConferenceCreatedResponse);
      registry.Add(DemoConferenceJoinedResponse);
      registry.Add(ConferenceRejoinedResponse);
      registry.Add(GuestAccessConferenceCreatedResponse);
      registry.Add(OffersCreatedV2Response);
      registry.Add(AnswerCreatedV2Response);
      registry.Add(ContactEventsLoadedResponse);
      registry.Add(EventsLoadedResponse);
      registry.Add(FavoritesLoadedResponse);
      registry.Add(MeetingsLoadedResponse);
      registry.Add(MeetingDetailsLoadedResponse);
      registry.Add(MeetingCreatedResponse);
      registry.Add(MeetingGetResponse);
      registry.Add(GroupsLoadedResponse);
      registry.Add(GroupAddedResponse);
      registry.Add(LoggedInResponse);
      registry.Add(VersionCheckedResponse);
      registry.Add(ProfileLoadedResponse);
      registry.Add(AvatarLoadedResponse);
      registry.Add(OwnProfileLoadedResponse);
      registry.Add(AvatarUpdatedResponse);
      registry.Add(PhoneAddedResponse);
      registry.Add(ContactByLoginFoundResponse);
      registry.Add(ContactsFoundResponse);
      registry.Add(PstnPhoneNumberFoundResponse);
      // The error handles come after the response handles in the same order as their fields and
      // their descriptor indices 44 to 58, so this list can be checked line by line against the
      // assignments in the assigner.
      registry.Add(InternalServerErrorResponse);
      registry.Add(TransientErrorResponse);
      registry.Add(BadProtocolVersionErrorResponse);
      registry.Add(MaxConferenceUserReachedErrorResponse);
      registry.Add(CrossInvitationErrorResponse);
      registry.Add(NotAuthorizedErrorResponse);
      registry.Add(NotFoundErrorResponse);
      registry.Add(AccountNotActivatedErrorResponse);
      registry.Add(AlreadyLoggedErrorResponse);
      registry.Add(LoginFailedError);
      registry.Add(ParsingErrorResponse);
      registry.Add(InvalidEmailErrorResponse);
      registry.Add(ConferenceNotFoundErrorResponse);
      registry.Add(ConferenceNotStartedErrorResponse);
      // This is the last of the 59 additions. The field list, this list and the indexed
      // assignments in the assigner must stay in step. If they drift apart, an extension is left
      // without a handle, bound to the wrong descriptor entry, or missing from the registry.
      registry.Add(ConferenceFinishedErrorResponse);
    }
    #endregion
    #region Extensions

    /// <summary>
    /// Extension field numbers kept as plain constants. On the wire, each field's bytes are
    /// preceded by a key made from its field number and its wire type. These payloads are messages,
    /// so they use wire type 2 (length-delimited). For 20000 the key is 20000 × 8 + 2 = 160002,
    /// which takes a three-byte varint. The constants are separate literals and the extension's
    /// real number comes from the descriptor bytes, so editing a constant changes neither what is
    /// sent nor what is read.
    /// </summary>
    public const int AckResponseFieldNumber = 20000;
    /// <summary>
    /// Numbers must stay unique among the extensions of the same message. A number that peers
    /// already exchange must not be given to a different payload, because an older peer would parse
    /// the bytes as the old type. As const values, these numbers are copied into any code that uses
    /// them when that code is compiled.
    /// </summary>
    public const int ErrorResponseFieldNumber = 20001;

    /// <summary>
    /// The jump from 20001 to 20011 leaves numbers undeclared. Protocol buffers allow gaps, and an
    /// unused number costs nothing on the wire. The values fall into blocks that start at 20000,
    /// 21000 and so on up to 28000, followed by a separate error range that starts at 50010.
    /// </summary>
    public const int CheckMailAvailabilityResponseFieldNumber = 20011;
    public const int ReferralProgramLoadedResponseFieldNumber = 20012;
    /// <summary>
    /// The key for 21000 is 21000 × 8 + 2 = 168002, which still fits in three bytes. Every field
    /// number up to 262143 keeps its key within three varint bytes, since 262143 × 8 + 7 = 2097151
    /// = 2^21 − 1.
    /// </summary>
    public const int ActivitiesLoadedResponseFieldNumber = 21000;
    public const int BadgeCounterGetResponseFieldNumber = 21001;
    /// <summary>
    /// This block is not consecutive: it holds 22000, 22003, 22005, 22006, 22009, 22010, 22012 and
    /// 22014 to 22016. The missing values are simply not declared by this class. One of them may be
    /// used for a new extension only if no peer already sends a different payload under it.
    /// </summary>
    public const int ContactSubscriptionAcceptedResponseFieldNumber = 22000;
    public const int ContactsLoadedResponseFieldNumber = 22003;
    public const int DalsavikInvitationSentResponseFieldNumber = 22005;
    public const int ContactSubscribedResponseFieldNumber = 22006;
    public const int SocialNetworkInvitationsLoadedResponseFieldNumber = 22009;
    public const int LinkedAccountGetResponseFieldNumber = 22010;
    public const int SocialNetworkLinkGetResponseFieldNumber = 22012;
    public const int SocialNetworkAccessTokenGetResponseFieldNumber = 22014;
    public const int ContactsSyncResultResponseFieldNumber = 22015;
    public const int InvitationsSentResponseFieldNumber = 22016;
    /// <summary>
    /// The conference numbers start at 23000. They skip 23002 to 23004 and 23009 to 23013, and jump
    /// from 23014 to the V2 pair at 23042 and 23043.
    /// </summary>
    public const int ConferenceCreatedResponseFieldNumber = 23000;
    public const int ConferenceJoinedResponseFieldNumber = 23001;
    public const int UserInvitedResponseFieldNumber = 23005;
    public const int DemoConferenceCreatedResponseFieldNumber = 23006;
    public const int DemoConferenceJoinedResponseFieldNumber = 23007;
    public const int ConferenceRejoinedResponseFieldNumber = 23008;
    public const int GuestAccessConferenceCreatedResponseFieldNumber = 23014;
    public const int OffersCreatedV2ResponseFieldNumber = 23042;
    public const int AnswerCreatedV2ResponseFieldNumber = 23043;
    /// <summary>
    /// The event, favorites and meeting numbers run from 24000 to 24008, with 24001 and 24003 not
    /// declared.
    /// </summary>
    public const int ContactEventsLoadedResponseFieldNumber = 24000;
    public const int EventsLoadedResponseFieldNumber = 24002;
    public const int FavoritesLoadedResponseFieldNumber = 24004;
    public const int MeetingsLoadedResponseFieldNumber = 24005;
    public const int MeetingDetailsLoadedResponseFieldNumber = 24006;
    public const int MeetingCreatedResponseFieldNumber = 24007;
    public const int MeetingGetResponseFieldNumber = 24008;
    /// <summary>
    /// 25000 and 25001 are the only two group numbers, and the login and version-check numbers
    /// follow at 26000 and 26001.
    /// </summary>
    public const int GroupsLoadedResponseFieldNumber = 25000;
    public const int GroupAddedResponseFieldNumber = 25001;
    public const int LoggedInResponseFieldNumber = 26000;
    public const int VersionCheckedResponseFieldNumber = 26001;
    /// <summary>
    /// The profile block runs from 27000 to 27003 and then resumes at 27009 for PhoneAddedResponse,
    /// leaving 27004 to 27008 undeclared.
    /// </summary>
    public const int ProfileLoadedResponseFieldNumber = 27000;
    public const int AvatarLoadedResponseFieldNumber = 27001;
    public const int OwnProfileLoadedResponseFieldNumber = 27002;
    public const int AvatarUpdatedResponseFieldNumber = 27003;
    public const int PhoneAddedResponseFieldNumber = 27009;
    /// <summary>
    /// 28000 to 28002 close the response range. The largest response number, 28002, gives the key
    /// 28002 × 8 + 2 = 224018, which is still three bytes.
    /// </summary>
    public const int ContactByLoginFoundResponseFieldNumber = 28000;
    public const int ContactsFoundResponseFieldNumber = 28001;
    public const int PstnPhoneNumberFoundResponseFieldNumber = 28002;

    /// <summary>
    /// The error numbers start at 50010 and run without gaps to 50024, one per error handle. Their
    /// keys, for example 50010 × 8 + 2 = 400082, still take three varint bytes, so placing the
    /// errors far above the responses costs no extra space.
    /// </summary>
    public const int InternalServerErrorResponseFieldNumber = 50010;
    public const int TransientErrorResponseFieldNumber = 50011;
    public const int BadProtocolVersionErrorResponseFieldNumber = 50012;
    public const int MaxConferenceUserReachedErrorResponseFieldNumber = 50013;
    public const int CrossInvitationErrorResponseFieldNumber = 50014;
    public const int NotAuthorizedErrorResponseFieldNumber = 50015;
    public const int NotFoundErrorResponseFieldNumber = 50016;
    public const int AccountNotActivatedErrorResponseFieldNumber = 50017;
    public const int AlreadyLoggedErrorResponseFieldNumber = 50018;
    public const int LoginFailedErrorFieldNumber = 50019;
    public const int ParsingErrorResponseFieldNumber = 50020;
    public const int InvalidEmailErrorResponseFieldNumber = 50021;
    public const int ConferenceNotFoundErrorResponseFieldNumber = 50022;
    public const int ConferenceNotStartedErrorResponseFieldNumber = 50023;
    /// <summary>
    /// This is the last constant. Its 15 error numbers plus the 44 response numbers make 59, the
    /// same as the number of handles and registrations.
    /// </summary>
    public const int ConferenceFinishedErrorResponseFieldNumber = 50024;
    #endregion
    #region Static variables
    /// <summary>
    /// Each message type has a pair of fields: a descriptor, which is the library's schema object
    /// for one message, and a FieldAccessorTable. The table maps each ordinary field to the
    /// properties on the message and its Builder, so code that works from descriptors can get and
    /// set values without knowing the concrete class. Both fields stay null until the assigner
    /// runs. Code outside this class that reads them first triggers the static constructor, so it
    /// sees them set.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_AckResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AckResponse, global::Dalsavik.Protobuf.Protocol.AckResponse.Builder> internal__static_AckResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ErrorResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ErrorResponse, global::Dalsavik.Protobuf.Protocol.ErrorResponse.Builder> internal__static_ErrorResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CheckMailAvailabilityResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityResponse, global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityResponse.Builder> internal__static_CheckMailAvailabilityResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ReferralProgramLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ReferralProgramLoadedResponse, global::Dalsavik.Protobuf.Protocol.ReferralProgramLoadedResponse.Builder> internal__static_ReferralProgramLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ActivitiesLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ActivitiesLoadedResponse, global::Dalsavik.Protobuf.Protocol.ActivitiesLoadedResponse.Builder> internal__static_ActivitiesLoadedResponse__FieldAccessorTable;
    /// <summary>
    /// ActiveConferenceActivity and EndedConferenceActivity get descriptors and tables but no
    /// extension handle in this class, so they cannot be read as a top-level extension through it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ActiveConferenceActivity__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ActiveConferenceActivity, global::Dalsavik.Protobuf.Protocol.ActiveConferenceActivity.Builder> internal__static_ActiveConferenceActivity__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_EndedConferenceActivity__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EndedConferenceActivity, global::Dalsavik.Protobuf.Protocol.EndedConferenceActivity.Builder> internal__static_EndedConferenceActivity__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BadgeCounterGetResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadgeCounterGetResponse, global::Dalsavik.Protobuf.Protocol.BadgeCounterGetResponse.Builder> internal__static_BadgeCounterGetResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactSubscriptionAcceptedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedResponse, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedResponse.Builder> internal__static_ContactSubscriptionAcceptedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsLoadedResponse, global::Dalsavik.Protobuf.Protocol.ContactsLoadedResponse.Builder> internal__static_ContactsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DalsavikInvitationSentResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DalsavikInvitationSentResponse, global::Dalsavik.Protobuf.Protocol.DalsavikInvitationSentResponse.Builder> internal__static_DalsavikInvitationSentResponse__FieldAccessorTable;
    /// <summary>
    /// InvitationsSentResponse sits here, between DalsavikInvitationSentResponse and
    /// ContactSubscribedResponse, because these pairs follow the descriptor's message order, not
    /// the order of the extension handles above.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_InvitationsSentResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationsSentResponse, global::Dalsavik.Protobuf.Protocol.InvitationsSentResponse.Builder> internal__static_InvitationsSentResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactSubscribedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscribedResponse, global::Dalsavik.Protobuf.Protocol.ContactSubscribedResponse.Builder> internal__static_ContactSubscribedResponse__FieldAccessorTable;
    /// <summary>
    /// Contact, ConferenceParticipant, DemoConferenceParticipant and the four contact event types
    /// are the other message types here that have a table but no handle.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Contact__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Contact, global::Dalsavik.Protobuf.Protocol.Contact.Builder> internal__static_Contact__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SocialNetworkInvitationsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitationsLoadedResponse, global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitationsLoadedResponse.Builder> internal__static_SocialNetworkInvitationsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LinkedAccountGetResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse, global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse.Builder> internal__static_LinkedAccountGetResponse__FieldAccessorTable;
    /// <summary>
    /// Pairs for nested messages are named Outer_Inner. They are filled from the outer descriptor's
    /// NestedTypes, not from the file's MessageTypes, and their classes live under the outer type's
    /// Types class.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_LinkedAccountGetResponse_LinkedAccount__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse.Types.LinkedAccount, global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse.Types.LinkedAccount.Builder> internal__static_LinkedAccountGetResponse_LinkedAccount__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SocialNetworkLinkGetResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkLinkGetResponse, global::Dalsavik.Protobuf.Protocol.SocialNetworkLinkGetResponse.Builder> internal__static_SocialNetworkLinkGetResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SocialNetworkAccessTokenGetResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkAccessTokenGetResponse, global::Dalsavik.Protobuf.Protocol.SocialNetworkAccessTokenGetResponse.Builder> internal__static_SocialNetworkAccessTokenGetResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsSyncResultResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsSyncResultResponse, global::Dalsavik.Protobuf.Protocol.ContactsSyncResultResponse.Builder> internal__static_ContactsSyncResultResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceCreatedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceCreatedResponse, global::Dalsavik.Protobuf.Protocol.ConferenceCreatedResponse.Builder> internal__static_ConferenceCreatedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GuestAccessConferenceCreatedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GuestAccessConferenceCreatedResponse, global::Dalsavik.Protobuf.Protocol.GuestAccessConferenceCreatedResponse.Builder> internal__static_GuestAccessConferenceCreatedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceJoinedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse, global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse.Builder> internal__static_ConferenceJoinedResponse__FieldAccessorTable;
    /// <summary>
    /// ConferenceJoinedResponse.Types.Answer and DemoConferenceJoinedResponse.Types.Answer are
    /// distinct types with separate descriptors, even though both tables list the same two property
    /// names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ConferenceJoinedResponse_Answer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse.Types.Answer, global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse.Types.Answer.Builder> internal__static_ConferenceJoinedResponse_Answer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ConferenceRejoinedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceRejoinedResponse, global::Dalsavik.Protobuf.Protocol.ConferenceRejoinedResponse.Builder> internal__static_ConferenceRejoinedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OffersCreatedV2Response__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response, global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response.Builder> internal__static_OffersCreatedV2Response__FieldAccessorTable;
    /// <summary>
    /// OffersCreatedV2Response and AnswerCreatedV2Response each own a separate nested FailedPeer
    /// type. The two are not interchangeable, although they share a name and a single PeerId
    /// property.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_OffersCreatedV2Response_FailedPeer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response.Types.FailedPeer, global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response.Types.FailedPeer.Builder> internal__static_OffersCreatedV2Response_FailedPeer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AnswerCreatedV2Response__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response, global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response.Builder> internal__static_AnswerCreatedV2Response__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AnswerCreatedV2Response_FailedPeer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response.Types.FailedPeer, global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response.Types.FailedPeer.Builder> internal__static_AnswerCreatedV2Response_FailedPeer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UserInvitedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserInvitedResponse, global::Dalsavik.Protobuf.Protocol.UserInvitedResponse.Builder> internal__static_UserInvitedResponse__FieldAccessorTable;
    /// <summary>
    /// ConferenceParticipant is declared among the conference responses and is MessageTypes[26],
    /// but no extension handle carries it in this class.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ConferenceParticipant__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceParticipant, global::Dalsavik.Protobuf.Protocol.ConferenceParticipant.Builder> internal__static_ConferenceParticipant__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoConferenceCreatedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceCreatedResponse, global::Dalsavik.Protobuf.Protocol.DemoConferenceCreatedResponse.Builder> internal__static_DemoConferenceCreatedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoConferenceJoinedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse, global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse.Builder> internal__static_DemoConferenceJoinedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoConferenceJoinedResponse_Answer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse.Types.Answer, global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse.Types.Answer.Builder> internal__static_DemoConferenceJoinedResponse_Answer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DemoConferenceParticipant__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceParticipant, global::Dalsavik.Protobuf.Protocol.DemoConferenceParticipant.Builder> internal__static_DemoConferenceParticipant__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactEventsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactEventsLoadedResponse, global::Dalsavik.Protobuf.Protocol.ContactEventsLoadedResponse.Builder> internal__static_ContactEventsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_EventsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventsLoadedResponse, global::Dalsavik.Protobuf.Protocol.EventsLoadedResponse.Builder> internal__static_EventsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingsLoadedResponse, global::Dalsavik.Protobuf.Protocol.MeetingsLoadedResponse.Builder> internal__static_MeetingsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingDetailsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingDetailsLoadedResponse, global::Dalsavik.Protobuf.Protocol.MeetingDetailsLoadedResponse.Builder> internal__static_MeetingDetailsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingCreatedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingCreatedResponse, global::Dalsavik.Protobuf.Protocol.MeetingCreatedResponse.Builder> internal__static_MeetingCreatedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_MeetingGetResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingGetResponse, global::Dalsavik.Protobuf.Protocol.MeetingGetResponse.Builder> internal__static_MeetingGetResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_FavoritesLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.FavoritesLoadedResponse, global::Dalsavik.Protobuf.Protocol.FavoritesLoadedResponse.Builder> internal__static_FavoritesLoadedResponse__FieldAccessorTable;
    /// <summary>
    /// ContactInvitedEvent, ContactAcceptedEvent and ContactRequestedEvent have identical property
    /// lists but remain separate message types, each with its own descriptor and table.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_ContactInvitedEvent__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactInvitedEvent, global::Dalsavik.Protobuf.Protocol.ContactInvitedEvent.Builder> internal__static_ContactInvitedEvent__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactAcceptedEvent__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactAcceptedEvent, global::Dalsavik.Protobuf.Protocol.ContactAcceptedEvent.Builder> internal__static_ContactAcceptedEvent__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactRequestedEvent__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactRequestedEvent, global::Dalsavik.Protobuf.Protocol.ContactRequestedEvent.Builder> internal__static_ContactRequestedEvent__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactRequestedByMailEvent__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactRequestedByMailEvent, global::Dalsavik.Protobuf.Protocol.ContactRequestedByMailEvent.Builder> internal__static_ContactRequestedByMailEvent__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GroupsLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GroupsLoadedResponse, global::Dalsavik.Protobuf.Protocol.GroupsLoadedResponse.Builder> internal__static_GroupsLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GroupAddedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GroupAddedResponse, global::Dalsavik.Protobuf.Protocol.GroupAddedResponse.Builder> internal__static_GroupAddedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoggedInResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoggedInResponse, global::Dalsavik.Protobuf.Protocol.LoggedInResponse.Builder> internal__static_LoggedInResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_VersionCheckedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.VersionCheckedResponse, global::Dalsavik.Protobuf.Protocol.VersionCheckedResponse.Builder> internal__static_VersionCheckedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ProfileLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ProfileLoadedResponse, global::Dalsavik.Protobuf.Protocol.ProfileLoadedResponse.Builder> internal__static_ProfileLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_OwnProfileLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnProfileLoadedResponse, global::Dalsavik.Protobuf.Protocol.OwnProfileLoadedResponse.Builder> internal__static_OwnProfileLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AvatarLoadedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AvatarLoadedResponse, global::Dalsavik.Protobuf.Protocol.AvatarLoadedResponse.Builder> internal__static_AvatarLoadedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AvatarUpdatedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedResponse, global::Dalsavik.Protobuf.Protocol.AvatarUpdatedResponse.Builder> internal__static_AvatarUpdatedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PhoneAddedResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PhoneAddedResponse, global::Dalsavik.Protobuf.Protocol.PhoneAddedResponse.Builder> internal__static_PhoneAddedResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactByLoginFoundResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactByLoginFoundResponse, global::Dalsavik.Protobuf.Protocol.ContactByLoginFoundResponse.Builder> internal__static_ContactByLoginFoundResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactsFoundResponse__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsFoundResponse, global::Dalsavik.Protobuf.Protocol.ContactsFoundResponse.Builder> internal__static_ContactsFoundResponse__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PstnPhoneNumberFoundResponse__Descriptor;
    /// <summary>
    /// This is the last pair, for MessageTypes[52]. Together with the five nested pairs it makes 58
    /// descriptor and table pairs in total.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PstnPhoneNumberFoundResponse, global::Dalsavik.Protobuf.Protocol.PstnPhoneNumberFoundResponse.Builder> internal__static_PstnPhoneNumberFoundResponse__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The root file descriptor, stored as the assigner's first step. Reading it from outside
    /// triggers the static constructor, so a caller gets the built descriptor once that constructor
    /// has succeeded. Inside the assigner, every MessageTypes and Extensions lookup goes through
    /// this property, which is why its backing field must be set before any of them.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor. It is assigned only inside the assigner, from the root the
    /// library passes in.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    private static pbd::FileDescriptor.InternalDescriptorAssigner descriptorAssigner;
    
    /// <summary>
    /// Runs once, before the class is first used. It decodes the embedded descriptor bytes and
    /// passes them, the four dependency descriptors and the assigner to
    /// InternalBuildGeneratedFileFrom, which builds the FileDescriptor and then invokes the
    /// assigner. If anything here throws, the runtime wraps the exception in a
    /// TypeInitializationException, and every later access to the class throws again. A fault in
    /// the bytes or in the assigner therefore makes the whole class unusable for the life of the
    /// app domain.
    /// </summary>
    static DalsavikResponse() {
      // Convert.FromBase64String turns the joined string literals into the descriptor bytes. It
      // throws FormatException if the text is not valid Base64, for example if a piece is lost or
      // the total length stops being a multiple of four. The literal pieces are joined at compile
      // time into one constant, so splitting them across lines costs nothing at run time. Editing
      // the bytes can also shift the message or extension order that the indices below rely on.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "Chljb20vdm94ZWV0L3Jlc3BvbnNlLnByb3RvGh5jb20vdm94ZWV0L2NsaWVu" +
          "dC1jb21tb24ucHJvdG8aHWNvbS92b3hlZXQvY2xpZW50LWVycm9yLnByb3Rv" +
          "GiRnb29nbGUvcHJvdG9idWYvY3NoYXJwX29wdGlvbnMucHJvdG8aK2dvb2ds" +
          "ZS9wcm90b2J1Zi9vYmplY3RpdmVjLWRlc2NyaXB0b3IucHJvdG8iDQoLQWNr" +
          "UmVzcG9uc2UiGQoNRXJyb3JSZXNwb25zZSoICNCGAxDg1AMiNwodQ2hlY2tN" +
          "YWlsQXZhaWxhYmlsaXR5UmVzcG9uc2USFgoObWFpbF9hdmFpbGFibGUYASAB" +
          "KAgiWAodUmVmZXJyYWxQcm9ncmFtTG9hZGVkUmVzcG9uc2USGAoQc2VudF9p" +
          "bnZpdGF0aW9ucxgBIAEoBRIdChVxdWFsaWZpZWRfaW52aXRhdGlvbnMYAiAB" +
          "KAUiwwEKGEFjdGl2aXRpZXNMb2FkZWRSZXNwb25zZRI1ChJhY3RpdmVfY29u" +
          "ZmVyZW5jZXMYASADKAsyGS5BY3RpdmVDb25mZXJlbmNlQWN0aXZpdHkSMwoR" +
          "ZW5kZWRfY29uZmVyZW5jZXMYAiADKAsyGC5FbmRlZENvbmZlcmVuY2VBY3Rp" +
          "dml0eRI7ChVzY2hlZHVsZWRfY29uZmVyZW5jZXMYAyADKAsyHC5TY2hlZHVs" +
          "ZWRDb25mZXJlbmNlQWN0aXZpdHki9AEKGEFjdGl2ZUNvbmZlcmVuY2VBY3Rp" +
          "dml0eRIVCg1jb25mZXJlbmNlX2lkGAEgASgMEhYKDnNlY3VyaXR5X3Rva2Vu" +
          "GAIgASgJEh8KF2NvbmZlcmVuY2VfbWFuYWdlcl9ob3N0GAMgASgJEh8KF2Nv" +
          "bmZlcmVuY2VfbWFuYWdlcl9wb3J0GAQgASgFEhwKFGludml0YXRpb25fdGlt" +
          "ZXN0YW1wGAUgASgDEh8KCmludml0YXRpb24YBiADKAsyCy5JbnZpdGF0aW9u" +
          "EigKD2NvbmZlcmVuY2VfaW5mbxgHIAEoCzIPLkNvbmZlcmVuY2VJbmZvIr0B" +
          "ChdFbmRlZENvbmZlcmVuY2VBY3Rpdml0eRIRCgl0aW1lc3RhbXAYASABKAMS" +
          "IwoMcGFydGljaXBhbnRzGAIgAygLMg0uU2hvcnRQcm9maWxlEi4KBnN0YXR1" +
          "cxgDIAEoDjIeLkVuZGVkQ29uZmVyZW5jZUFjdGl2aXR5U3RhdHVzEhAKCGR1" +
          "cmF0aW9uGAQgASgDEigKD2NvbmZlcmVuY2VfaW5mbxgFIAEoCzIPLkNvbmZl" +
          "cmVuY2VJbmZvIkAKF0JhZGdlQ291bnRlckdldFJlc3BvbnNlEiUKDmJhZGdl" +
          "X2NvdW50ZXJzGAEgAygLMg0uQmFkZ2VDb3VudGVyImMKI0NvbnRhY3RTdWJz" +
          "Y3JpcHRpb25BY2NlcHRlZFJlc3BvbnNlEiAKB2NvbnRhY3QYASABKAsyDy5D" +
          "b250YWN0UHJvZmlsZRIaCghncm91cF9pZBgCIAEoCzIILkdyb3VwSWQiNAoW" +
          "Q29udGFjdHNMb2FkZWRSZXNwb25zZRIaCghjb250YWN0cxgBIAMoCzIILkNv" +
          "bnRhY3QiXQocVm94ZWV0SW52aXRhdGlvblNlbnRSZXNwb25zZRISCgpjb250" +
          "YWN0X2lkGAEgASgMEg0KBWxvZ2luGAIgASgJEhoKCGdyb3VwX2lkGAMgASgL" +
          "MgguR3JvdXBJZCLGAQoXSW52aXRhdGlvbnNTZW50UmVzcG9uc2USRQofY29u" +
          "dGFjdF9yZXF1ZXN0ZWRfYnlfbWFpbF9ldmVudBgBIAMoCzIcLkNvbnRhY3RS" +
          "ZXF1ZXN0ZWRCeU1haWxFdmVudBJICiBleHRlcm5hbF9jb250YWN0X3JlcXVl" +
          "c3RlZF9ldmVudBgCIAMoCzIeLkV4dGVybmFsQ29udGFjdFJlcXVlc3RlZEV2" +
          "ZW50EhoKCGNvbnRhY3RzGAMgAygLMgguQ29udGFjdCJXChlDb250YWN0U3Vi" +
          "c2NyaWJlZFJlc3BvbnNlEh4KB2NvbnRhY3QYASABKAsyDS5TaG9ydFByb2Zp" +
          "bGUSGgoIZ3JvdXBfaWQYAiABKAsyCC5Hcm91cElkIpQBCgdDb250YWN0Eg8K" +
          "B3VzZXJfaWQYASABKAwSDQoFbG9naW4YAiABKAkSEAoIbmlja25hbWUYAyAB" +
          "KAkSGgoIZ3JvdXBfaWQYBCABKAsyCC5Hcm91cElkEigKD3ByZXNlbmNlX3N0" +
          "YXR1cxgFIAEoDjIPLlByZXNlbmNlU3RhdHVzEhEKCXRpbWVzdGFtcBgGIAEo" +
          "AyI9CiZTb2NpYWxOZXR3b3JrSW52aXRhdGlvbnNMb2FkZWRSZXNwb25zZRIT" +
          "CgthY2NvdW50X2lkcxgBIAMoCSLTAQoYTGlua2VkQWNjb3VudEdldFJlc3Bv" +
          "bnNlEhsKE3NvY2lhbF9uZXR3b3JrX2NvZGUYASABKAkSQAoPbGlua2VkX2Fj" +
          "Y291bnRzGAIgAygLMicuTGlua2VkQWNjb3VudEdldFJlc3BvbnNlLkxpbmtl" +
          "ZEFjY291bnQaWAoNTGlua2VkQWNjb3VudBIhChlzb2NpYWxfbmV0d29ya19h" +
          "Y2NvdW50X2lkGAEgASgJEiQKDXNob3J0X3Byb2ZpbGUYAiABKAsyDS5TaG9y" +
          "dFByb2ZpbGUiQQocU29jaWFsTmV0d29ya0xpbmtHZXRSZXNwb25zZRIhChlz" +
          "b2NpYWxfbmV0d29ya19hY2NvdW50X2lkGAEgASgJIkoKI1NvY2lhbE5ldHdv" +
          "cmtBY2Nlc3NUb2tlbkdldFJlc3BvbnNlEiMKG3NvY2lhbF9uZXR3b3JrX2Fj" +
          "Y2Vzc190b2tlbhgBIAEoCSLyAQoaQ29udGFjdHNTeW5jUmVzdWx0UmVzcG9u" +
          "c2USKgoQZXh0ZXJuYWxfbmV0d29yaxgBIAEoDjIQLkV4dGVybmFsTmV0d29y" +
          "axIbChNuYl9zY2FubmVkX2NvbnRhY3RzGAIgASgFEh4KFm5iX25vbl92b3hl" +
          "ZXRfY29udGFjdHMYAyABKAUSGwoTbmJfbWF0Y2hlZF9jb250YWN0cxgEIAEo" +
          "BRItChNub25fdm94ZWV0X2NvbnRhY3RzGAUgAygLMhAuRXh0ZXJuYWxDb250" +
          "YWN0Eh8KF25iX25ld19tYXRjaGVkX2NvbnRhY3RzGAYgASgFItgBChlDb25m" +
          "ZXJlbmNlQ3JlYXRlZFJlc3BvbnNlEhUKDWNvbmZlcmVuY2VfaWQYASABKAwS" +
          "FgoOc2VjdXJpdHlfdG9rZW4YAiABKAkSHwoXY29uZmVyZW5jZV9tYW5hZ2Vy" +
          "X2hvc3QYAyABKAkSHwoXY29uZmVyZW5jZV9tYW5hZ2VyX3BvcnQYBCABKAUS" +
          "IAoLaW52aXRhdGlvbnMYBSADKAsyCy5JbnZpdGF0aW9uEigKD2NvbmZlcmVu" +
          "Y2VfaW5mbxgGIAEoCzIPLkNvbmZlcmVuY2VJbmZvItEBCiRHdWVzdEFjY2Vz" +
          "c0NvbmZlcmVuY2VDcmVhdGVkUmVzcG9uc2USFQoNY29uZmVyZW5jZV9pZBgB" +
          "IAEoDBIWCg5zZWN1cml0eV90b2tlbhgCIAEoCRIfChdjb25mZXJlbmNlX21h" +
          "bmFnZXJfaG9zdBgDIAEoCRIfChdjb25mZXJlbmNlX21hbmFnZXJfcG9ydBgE" +
          "IAEoBRIgCgtpbnZpdGF0aW9ucxgFIAMoCzILLkludml0YXRpb24SFgoOcGFy" +
          "dGljaXBhbnRfaWQYByABKAwivwIKGENvbmZlcmVuY2VKb2luZWRSZXNwb25z" +
          "ZRIMCgRzc3JjGAEgASgDEiwKDHBhcnRpY2lwYW50cxgCIAMoCzIWLkNvbmZl" +
          "cmVuY2VQYXJ0aWNpcGFudBIwCgZhbnN3ZXIYAyABKAsyIC5Db25mZXJlbmNl" +
          "Sm9pbmVkUmVzcG9uc2UuQW5zd2VyEjYKEXF1YWxpdHlfaW5kaWNhdG9yGAQg" +
          "ASgOMhsuQ29uZmVyZW5jZVF1YWxpdHlJbmRpY2F0b3IafQoGQW5zd2VyEjoK" +
          "E3Nlc3Npb25fZGVzY3JpcHRpb24YASABKAsyHS5Db25mZXJlbmNlU2Vzc2lv" +
          "bkRlc2NyaXB0aW9uEjcKEnNlc3Npb25fY2FuZGlkYXRlcxgCIAMoCzIbLkNv" +
          "bmZlcmVuY2VTZXNzaW9uQ2FuZGlkYXRlIkoKGkNvbmZlcmVuY2VSZWpvaW5l" +
          "ZFJlc3BvbnNlEiwKDHBhcnRpY2lwYW50cxgBIAMoCzIWLkNvbmZlcmVuY2VQ" +
          "YXJ0aWNpcGFudCKOAQoXT2ZmZXJzQ3JlYXRlZFYyUmVzcG9uc2USGQoRc3Vj" +
          "Y2VkZWRfcGVlcl9pZHMYASADKAwSOQoMZmFpbGVkX3BlZXJzGAIgAygLMiMu" +
          "T2ZmZXJzQ3JlYXRlZFYyUmVzcG9uc2UuRmFpbGVkUGVlchodCgpGYWlsZWRQ" +
          "ZWVyEg8KB3BlZXJfaWQYASABKAwingEKF0Fuc3dlckNyZWF0ZWRWMlJlc3Bv" +
          "bnNlEhAKCHN1Y2NlZGVkGAEgASgIEhgKEHN1Y2NlZGVkX3BlZXJfaWQYAiAB" +
          "KAwSOAoLZmFpbGVkX3BlZXIYAyABKAsyIy5BbnN3ZXJDcmVhdGVkVjJSZXNw" +
          "b25zZS5GYWlsZWRQZWVyGh0KCkZhaWxlZFBlZXISDwoHcGVlcl9pZBgBIAEo" +
          "DCI3ChNVc2VySW52aXRlZFJlc3BvbnNlEiAKC2ludml0YXRpb25zGAEgAygL" +
          "MgsuSW52aXRhdGlvbiJuChVDb25mZXJlbmNlUGFydGljaXBhbnQSDwoHdXNl" +
          "cl9pZBgBIAEoDBIiCgZzdGF0dXMYAiABKA4yEi5QYXJ0aWNpcGFudFN0YXR1" +
          "cxIgCgtkZXZpY2VfdHlwZRgDIAEoDjILLkRldmljZVR5cGUieAodRGVtb0Nv" +
          "bmZlcmVuY2VDcmVhdGVkUmVzcG9uc2USHwoXY29uZmVyZW5jZV9tYW5hZ2Vy" +
          "X2hvc3QYASABKAkSHwoXY29uZmVyZW5jZV9tYW5hZ2VyX3BvcnQYAiABKAUS" +
          "FQoNY29uZmVyZW5jZV9pZBgDIAEoDCLLAgocRGVtb0NvbmZlcmVuY2VKb2lu" +
          "ZWRSZXNwb25zZRIMCgRzc3JjGAEgASgDEjAKDHBhcnRpY2lwYW50cxgCIAMo" +
          "CzIaLkRlbW9Db25mZXJlbmNlUGFydGljaXBhbnQSNAoGYW5zd2VyGAMgASgL" +
          "MiQuRGVtb0NvbmZlcmVuY2VKb2luZWRSZXNwb25zZS5BbnN3ZXISNgoRcXVh" +
          "bGl0eV9pbmRpY2F0b3IYBCABKA4yGy5Db25mZXJlbmNlUXVhbGl0eUluZGlj" +
          "YXRvchp9CgZBbnN3ZXISOgoTc2Vzc2lvbl9kZXNjcmlwdGlvbhgBIAEoCzId" +
          "LkNvbmZlcmVuY2VTZXNzaW9uRGVzY3JpcHRpb24SNwoSc2Vzc2lvbl9jYW5k" +
          "aWRhdGVzGAIgAygLMhsuQ29uZmVyZW5jZVNlc3Npb25DYW5kaWRhdGUiOAoZ" +
          "RGVtb0NvbmZlcmVuY2VQYXJ0aWNpcGFudBIbCgR1c2VyGAEgASgLMg0uU2hv" +
          "cnRQcm9maWxlItYCChtDb250YWN0RXZlbnRzTG9hZGVkUmVzcG9uc2USNgoY" +
          "Y29udGFjdF9pbnZpdGF0aW9uX2V2ZW50GAEgAygLMhQuQ29udGFjdEludml0" +
          "ZWRFdmVudBI1ChZjb250YWN0X2FjY2VwdGVkX2V2ZW50GAIgAygLMhUuQ29u" +
          "dGFjdEFjY2VwdGVkRXZlbnQSNwoXY29udGFjdF9yZXF1ZXN0ZWRfZXZlbnQY" +
          "AyADKAsyFi5Db250YWN0UmVxdWVzdGVkRXZlbnQSRQofY29udGFjdF9yZXF1" +
          "ZXN0ZWRfYnlfbWFpbF9ldmVudBgEIAMoCzIcLkNvbnRhY3RSZXF1ZXN0ZWRC" +
          "eU1haWxFdmVudBJICiBleHRlcm5hbF9jb250YWN0X3JlcXVlc3RlZF9ldmVu" +
          "dBgFIAMoCzIeLkV4dGVybmFsQ29udGFjdFJlcXVlc3RlZEV2ZW50Ii4KFEV2" +
          "ZW50c0xvYWRlZFJlc3BvbnNlEhYKBmV2ZW50cxgBIAMoCzIGLkV2ZW50IjQK" +
          "Fk1lZXRpbmdzTG9hZGVkUmVzcG9uc2USGgoIbWVldGluZ3MYASADKAsyCC5N" +
          "ZWV0aW5nIjkKHE1lZXRpbmdEZXRhaWxzTG9hZGVkUmVzcG9uc2USGQoHbWVl" +
          "dGluZxgBIAEoCzIILk1lZXRpbmciMwoWTWVldGluZ0NyZWF0ZWRSZXNwb25z" +
          "ZRIZCgdtZWV0aW5nGAEgASgLMgguTWVldGluZyIoChJNZWV0aW5nR2V0UmVz" +
          "cG9uc2USEgoKbWVldGluZ19pZBgBIAEoDCI3ChdGYXZvcml0ZXNMb2FkZWRS" +
          "ZXNwb25zZRIcCglmYXZvcml0ZXMYASADKAsyCS5GYXZvcml0ZSJLChNDb250" +
          "YWN0SW52aXRlZEV2ZW50EhQKDHV0Y1RpbWVzdGFtcBgBIAEoAxIeCgdjb250" +
          "YWN0GAIgASgLMg0uU2hvcnRQcm9maWxlIkwKFENvbnRhY3RBY2NlcHRlZEV2" +
          "ZW50EhQKDHV0Y1RpbWVzdGFtcBgBIAEoAxIeCgdjb250YWN0GAIgASgLMg0u" +
          "U2hvcnRQcm9maWxlIk0KFUNvbnRhY3RSZXF1ZXN0ZWRFdmVudBIUCgx1dGNU" +
          "aW1lc3RhbXAYASABKAMSHgoHY29udGFjdBgCIAEoCzINLlNob3J0UHJvZmls" +
          "ZSJ9ChtDb250YWN0UmVxdWVzdGVkQnlNYWlsRXZlbnQSFAoMdXRjVGltZXN0" +
          "YW1wGAEgASgDEhIKCmNvbnRhY3RfaWQYAiABKAwSFAoMY29udGFjdF9tYWls" +
          "GAMgASgJEh4KB2NvbnRhY3QYBCABKAsyDS5TaG9ydFByb2ZpbGUiLQoUR3Jv" +
          "dXBzTG9hZGVkUmVzcG9uc2USFQoFZ3JvdXAYASADKAsyBi5Hcm91cCIwChJH" +
          "cm91cEFkZGVkUmVzcG9uc2USGgoIZ3JvdXBfaWQYASABKAsyCC5Hcm91cElk" +
          "IrwBChBMb2dnZWRJblJlc3BvbnNlEg0KBWxvZ2luGAEgASgJEg8KB3VzZXJf" +
          "aWQYAiABKAwSEgoKc2Vzc2lvbl9pZBgDIAEoDBIYChBzZXJ2ZXJfdGltZXN0" +
          "YW1wGAQgASgDEiEKB25ldHdvcmsYBSABKA4yEC5FeHRlcm5hbE5ldHdvcmsS" +
          "EwoLZmlyc3RfbG9naW4YBiABKAgSIgoSYXBwbGljYXRpb25fcGFyYW1zGAcg" +
          "AygLMgYuUGFyYW0iQAoWVmVyc2lvbkNoZWNrZWRSZXNwb25zZRImCh5zZXNz" +
          "aW9uX21hbmFnZXJfcHVibGljX2FkZHJlc3MYASABKAkiOgoVUHJvZmlsZUxv" +
          "YWRlZFJlc3BvbnNlEiEKCHByb2ZpbGVzGAEgAygLMg8uQ29udGFjdFByb2Zp" +
          "bGUiNQoYT3duUHJvZmlsZUxvYWRlZFJlc3BvbnNlEhkKB3Byb2ZpbGUYASAB" +
          "KAsyCC5Qcm9maWxlIiUKFEF2YXRhckxvYWRlZFJlc3BvbnNlEg0KBXBob3Rv" +
          "GAEgASgMIikKFUF2YXRhclVwZGF0ZWRSZXNwb25zZRIQCghwaG90b19pZBgB" +
          "IAEoDCJCChJQaG9uZUFkZGVkUmVzcG9uc2USGQoRZTE2NF9waG9uZV9udW1i" +
          "ZXIYASABKAkSEQoJdmFsaWRhYmxlGAIgASgIIj0KG0NvbnRhY3RCeUxvZ2lu" +
          "Rm91bmRSZXNwb25zZRIeCgdjb250YWN0GAEgASgLMg0uU2hvcnRQcm9maWxl" +
          "Ik0KFUNvbnRhY3RzRm91bmRSZXNwb25zZRITCgt0b3RhbF9jb3VudBgBIAEo" +
          "BRIfCghjb250YWN0cxgCIAMoCzINLlNob3J0UHJvZmlsZSJMChxQc3RuUGhv" +
          "bmVOdW1iZXJGb3VuZFJlc3BvbnNlEhQKBW5vZGVzGAEgAygLMgUuTm9kZRIW" +
          "Cg5ub2RlX3R5cGVfbmFtZRgCIAEoCTovCgxhY2tfcmVzcG9uc2USCS5SZXNw" +
          "b25zZRignAEgASgLMgwuQWNrUmVzcG9uc2U6MwoOZXJyb3JfcmVzcG9uc2US" +
          "CS5SZXNwb25zZRihnAEgASgLMg4uRXJyb3JSZXNwb25zZTpVCiBjaGVja19t" +
          "YWlsX2F2YWlsYWJpbGl0eV9yZXNwb25zZRIJLlJlc3BvbnNlGKucASABKAsy" +
          "Hi5DaGVja01haWxBdmFpbGFiaWxpdHlSZXNwb25zZTpVCiByZWZlcnJhbF9w" +
          "cm9ncmFtX2xvYWRlZF9yZXNwb25zZRIJLlJlc3BvbnNlGKycASABKAsyHi5S" +
          "ZWZlcnJhbFByb2dyYW1Mb2FkZWRSZXNwb25zZTpKChphY3Rpdml0aWVzX2xv" +
          "YWRlZF9yZXNwb25zZRIJLlJlc3BvbnNlGIikASABKAsyGS5BY3Rpdml0aWVz" +
          "TG9hZGVkUmVzcG9uc2U6SQoaYmFkZ2VfY291bnRlcl9nZXRfcmVzcG9uc2US" +
          "CS5SZXNwb25zZRiJpAEgASgLMhguQmFkZ2VDb3VudGVyR2V0UmVzcG9uc2U6" +
          "YQomY29udGFjdF9zdWJzY3JpcHRpb25fYWNjZXB0ZWRfcmVzcG9uc2USCS5S" +
          "ZXNwb25zZRjwqwEgASgLMiQuQ29udGFjdFN1YnNjcmlwdGlvbkFjY2VwdGVk" +
          "UmVzcG9uc2U6RgoYY29udGFjdHNfbG9hZGVkX3Jlc3BvbnNlEgkuUmVzcG9u" +
          "c2UY86sBIAEoCzIXLkNvbnRhY3RzTG9hZGVkUmVzcG9uc2U6Uwofdm94ZWV0" +
          "X2ludml0YXRpb25fc2VudF9yZXNwb25zZRIJLlJlc3BvbnNlGPWrASABKAsy" +
          "HS5Wb3hlZXRJbnZpdGF0aW9uU2VudFJlc3BvbnNlOkwKG2NvbnRhY3Rfc3Vi" +
          "c2NyaWJlZF9yZXNwb25zZRIJLlJlc3BvbnNlGParASABKAsyGi5Db250YWN0" +
          "U3Vic2NyaWJlZFJlc3BvbnNlOmgKKnNvY2lhbF9uZXR3b3JrX2ludml0YXRp" +
          "b25zX2xvYWRlZF9yZXNwb25zZRIJLlJlc3BvbnNlGPmrASABKAsyJy5Tb2Np" +
          "YWxOZXR3b3JrSW52aXRhdGlvbnNMb2FkZWRSZXNwb25zZTpLChtsaW5rZWRf" +
          "YWNjb3VudF9nZXRfcmVzcG9uc2USCS5SZXNwb25zZRj6qwEgASgLMhkuTGlu" +
          "a2VkQWNjb3VudEdldFJlc3BvbnNlOlQKIHNvY2lhbF9uZXR3b3JrX2xpbmtf" +
          "Z2V0X3Jlc3BvbnNlEgkuUmVzcG9uc2UY/KsBIAEoCzIdLlNvY2lhbE5ldHdv" +
          "cmtMaW5rR2V0UmVzcG9uc2U6Ywooc29jaWFsX25ldHdvcmtfYWNjZXNzX3Rv" +
          "a2VuX2dldF9yZXNwb25zZRIJLlJlc3BvbnNlGP6rASABKAsyJC5Tb2NpYWxO" +
          "ZXR3b3JrQWNjZXNzVG9rZW5HZXRSZXNwb25zZTpPCh1jb250YWN0c19zeW5j" +
          "X3Jlc3VsdF9yZXNwb25zZRIJLlJlc3BvbnNlGP+rASABKAsyGy5Db250YWN0" +
          "c1N5bmNSZXN1bHRSZXNwb25zZTpIChlpbnZpdGF0aW9uc19zZW50X3Jlc3Bv" +
          "bnNlEgkuUmVzcG9uc2UYgKwBIAEoCzIYLkludml0YXRpb25zU2VudFJlc3Bv" +
          "bnNlOkwKG2NvbmZlcmVuY2VfY3JlYXRlZF9yZXNwb25zZRIJLlJlc3BvbnNl" +
          "GNizASABKAsyGi5Db25mZXJlbmNlQ3JlYXRlZFJlc3BvbnNlOkoKGmNvbmZl" +
          "cmVuY2Vfam9pbmVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UY2bMBIAEoCzIZLkNv" +
          "bmZlcmVuY2VKb2luZWRSZXNwb25zZTpAChV1c2VyX2ludml0ZWRfcmVzcG9u" +
          "c2USCS5SZXNwb25zZRjdswEgASgLMhQuVXNlckludml0ZWRSZXNwb25zZTpV" +
          "CiBkZW1vX2NvbmZlcmVuY2VfY3JlYXRlZF9yZXNwb25zZRIJLlJlc3BvbnNl" +
          "GN6zASABKAsyHi5EZW1vQ29uZmVyZW5jZUNyZWF0ZWRSZXNwb25zZTpTCh9k" +
          "ZW1vX2NvbmZlcmVuY2Vfam9pbmVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UY37MB" +
          "IAEoCzIdLkRlbW9Db25mZXJlbmNlSm9pbmVkUmVzcG9uc2U6TgocY29uZmVy" +
          "ZW5jZV9yZWpvaW5lZF9yZXNwb25zZRIJLlJlc3BvbnNlGOCzASABKAsyGy5D" +
          "b25mZXJlbmNlUmVqb2luZWRSZXNwb25zZTpkCihndWVzdF9hY2Nlc3NfY29u" +
          "ZmVyZW5jZV9jcmVhdGVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UY5rMBIAEoCzIl" +
          "Lkd1ZXN0QWNjZXNzQ29uZmVyZW5jZUNyZWF0ZWRSZXNwb25zZTpJChpvZmZl" +
          "cnNfY3JlYXRlZF92Ml9yZXNwb25zZRIJLlJlc3BvbnNlGIK0ASABKAsyGC5P" +
          "ZmZlcnNDcmVhdGVkVjJSZXNwb25zZTpJChphbnN3ZXJfY3JlYXRlZF92Ml9y" +
          "ZXNwb25zZRIJLlJlc3BvbnNlGIO0ASABKAsyGC5BbnN3ZXJDcmVhdGVkVjJS" +
          "ZXNwb25zZTpRCh5jb250YWN0X2V2ZW50c19sb2FkZWRfcmVzcG9uc2USCS5S" +
          "ZXNwb25zZRjAuwEgASgLMhwuQ29udGFjdEV2ZW50c0xvYWRlZFJlc3BvbnNl" +
          "OkIKFmV2ZW50c19sb2FkZWRfcmVzcG9uc2USCS5SZXNwb25zZRjCuwEgASgL" +
          "MhUuRXZlbnRzTG9hZGVkUmVzcG9uc2U6SAoZZmF2b3JpdGVzX2xvYWRlZF9y" +
          "ZXNwb25zZRIJLlJlc3BvbnNlGMS7ASABKAsyGC5GYXZvcml0ZXNMb2FkZWRS" +
          "ZXNwb25zZTpGChhtZWV0aW5nc19sb2FkZWRfcmVzcG9uc2USCS5SZXNwb25z" +
          "ZRjFuwEgASgLMhcuTWVldGluZ3NMb2FkZWRSZXNwb25zZTpTCh9tZWV0aW5n" +
          "X2RldGFpbHNfbG9hZGVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UYxrsBIAEoCzId" +
          "Lk1lZXRpbmdEZXRhaWxzTG9hZGVkUmVzcG9uc2U6RgoYbWVldGluZ19jcmVh" +
          "dGVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UYx7sBIAEoCzIXLk1lZXRpbmdDcmVh" +
          "dGVkUmVzcG9uc2U6PgoUbWVldGluZ19nZXRfcmVzcG9uc2USCS5SZXNwb25z" +
          "ZRjIuwEgASgLMhMuTWVldGluZ0dldFJlc3BvbnNlOkIKFmdyb3Vwc19sb2Fk" +
          "ZWRfcmVzcG9uc2USCS5SZXNwb25zZRiowwEgASgLMhUuR3JvdXBzTG9hZGVk" +
          "UmVzcG9uc2U6PgoUZ3JvdXBfYWRkZWRfcmVzcG9uc2USCS5SZXNwb25zZRip" +
          "wwEgASgLMhMuR3JvdXBBZGRlZFJlc3BvbnNlOjoKEmxvZ2dlZF9pbl9yZXNw" +
          "b25zZRIJLlJlc3BvbnNlGJDLASABKAsyES5Mb2dnZWRJblJlc3BvbnNlOkYK" +
          "GHZlcnNpb25fY2hlY2tlZF9yZXNwb25zZRIJLlJlc3BvbnNlGJHLASABKAsy" +
          "Fy5WZXJzaW9uQ2hlY2tlZFJlc3BvbnNlOkQKF3Byb2ZpbGVfbG9hZGVkX3Jl" +
          "c3BvbnNlEgkuUmVzcG9uc2UY+NIBIAEoCzIWLlByb2ZpbGVMb2FkZWRSZXNw" +
          "b25zZTpCChZhdmF0YXJfbG9hZGVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UY+dIB" +
          "IAEoCzIVLkF2YXRhckxvYWRlZFJlc3BvbnNlOksKG293bl9wcm9maWxlX2xv" +
          "YWRlZF9yZXNwb25zZRIJLlJlc3BvbnNlGPrSASABKAsyGS5Pd25Qcm9maWxl" +
          "TG9hZGVkUmVzcG9uc2U6RAoXYXZhdGFyX3VwZGF0ZWRfcmVzcG9uc2USCS5S" +
          "ZXNwb25zZRj70gEgASgLMhYuQXZhdGFyVXBkYXRlZFJlc3BvbnNlOj4KFHBo" +
          "b25lX2FkZGVkX3Jlc3BvbnNlEgkuUmVzcG9uc2UYgdMBIAEoCzITLlBob25l" +
          "QWRkZWRSZXNwb25zZTpSCh9jb250YWN0X2J5X2xvZ2luX2ZvdW5kX3Jlc3Bv" +
          "bnNlEgkuUmVzcG9uc2UY4NoBIAEoCzIcLkNvbnRhY3RCeUxvZ2luRm91bmRS" +
          "ZXNwb25zZTpEChdjb250YWN0c19mb3VuZF9yZXNwb25zZRIJLlJlc3BvbnNl" +
          "GOHaASABKAsyFi5Db250YWN0c0ZvdW5kUmVzcG9uc2U6VAogcHN0bl9waG9u" +
          "ZV9udW1iZXJfZm91bmRfcmVzcG9uc2USCS5SZXNwb25zZRji2gEgASgLMh0u" +
          "UHN0blBob25lTnVtYmVyRm91bmRSZXNwb25zZTpOCh5pbnRlcm5hbF9zZXJ2" +
          "ZXJfZXJyb3JfcmVzcG9uc2USDi5FcnJvclJlc3BvbnNlGNqGAyABKAsyFC5J" +
          "bnRlcm5hbFNlcnZlckVycm9yOkMKGHRyYW5zaWVudF9lcnJvcl9yZXNwb25z" +
          "ZRIOLkVycm9yUmVzcG9uc2UY24YDIAEoCzIPLlRyYW5zaWVudEVycm9yOlcK" +
          "I2JhZF9wcm90b2NvbF92ZXJzaW9uX2Vycm9yX3Jlc3BvbnNlEg4uRXJyb3JS" +
          "ZXNwb25zZRjchgMgASgLMhguQmFkUHJvdG9jb2xWZXJzaW9uRXJyb3I6ZAoq" +
          "bWF4X2NvbmZlcmVuY2VfdXNlcl9yZWFjaGVkX2Vycm9yX3Jlc3BvbnNlEg4u" +
          "RXJyb3JSZXNwb25zZRjdhgMgASgLMh4uTWF4Q29uZmVyZW5jZVVzZXJSZWFj" +
          "aGVkRXJyb3I6UAofY3Jvc3NfaW52aXRhdGlvbl9lcnJvcl9yZXNwb25zZRIO" +
          "LkVycm9yUmVzcG9uc2UY3oYDIAEoCzIVLkNyb3NzSW52aXRhdGlvbkVycm9y" +
          "OkwKHW5vdF9hdXRob3JpemVkX2Vycm9yX3Jlc3BvbnNlEg4uRXJyb3JSZXNw" +
          "b25zZRjfhgMgASgLMhMuTm90QXV0aG9yaXplZEVycm9yOkIKGG5vdF9mb3Vu" +
          "ZF9lcnJvcl9yZXNwb25zZRIOLkVycm9yUmVzcG9uc2UY4IYDIAEoCzIOLk5v" +
          "dEZvdW5kRXJyb3I6WQokYWNjb3VudF9ub3RfYWN0aXZhdGVkX2Vycm9yX3Jl" +
          "c3BvbnNlEg4uRXJyb3JSZXNwb25zZRjhhgMgASgLMhkuQWNjb3VudE5vdEFj" +
          "dGl2YXRlZEVycm9yOkwKHWFscmVhZHlfbG9nZ2VkX2Vycm9yX3Jlc3BvbnNl" +
          "Eg4uRXJyb3JSZXNwb25zZRjihgMgASgLMhMuQWxyZWFkeUxvZ2dlZEVycm9y" +
          "Oj8KEmxvZ2luX2ZhaWxlZF9lcnJvchIOLkVycm9yUmVzcG9uc2UY44YDIAEo" +
          "CzIRLkxvZ2luRmFpbGVkRXJyb3I6PwoWcGFyc2luZ19lcnJvcl9yZXNwb25z" +
          "ZRIOLkVycm9yUmVzcG9uc2UY5IYDIAEoCzINLlBhcnNpbmdFcnJvcjpKChxp" +
          "bnZhbGlkX2VtYWlsX2Vycm9yX3Jlc3BvbnNlEg4uRXJyb3JSZXNwb25zZRjl" +
          "hgMgASgLMhIuSW52YWxpZEVtYWlsRXJyb3I6VwojY29uZmVyZW5jZV9ub3Rf" +
          "Zm91bmRfZXJyb3JfcmVzcG9uc2USDi5FcnJvclJlc3BvbnNlGOaGAyABKAsy" +
          "GC5Db25mZXJlbmNlTm90Rm91bmRFcnJvcjpbCiVjb25mZXJlbmNlX25vdF9z" +
          "dGFydGVkX2Vycm9yX3Jlc3BvbnNlEg4uRXJyb3JSZXNwb25zZRjnhgMgASgL" +
          "MhouQ29uZmVyZW5jZU5vdFN0YXJ0ZWRFcnJvcjpWCiJjb25mZXJlbmNlX2Zp" +
          "bmlzaGVkX2Vycm9yX3Jlc3BvbnNlEg4uRXJyb3JSZXNwb25zZRjohgMgASgL" +
          "MhguQ29uZmVyZW5jZUZpbmlzaGVkRXJyb3JCWQoTY29tLnZveGVldC5wcm90" +
          "b2NvbEIOVm94ZWV0UmVzcG9uc2XCPioKGFZveGVldC5Qcm90b2J1Zi5Qcm90" +
          "b2NvbBIOVm94ZWV0UmVzcG9uc2XSPgQSAlZN");
      // The library runs this callback once it has built the root FileDescriptor from the bytes
      // and the dependencies. It connects every static field to the built descriptor and returns
      // an extension registry to the library, which the library can use to interpret option
      // extensions in the descriptor data. The steps run in a fixed order: the root first, then
      // the message descriptors and tables, then the extension handles, and last the registry,
      // which needs the handles.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This line must come first, because each following line reads the Descriptor property,
        // which returns this field. If it were moved down, the first MessageTypes lookup would
        // dereference null and the static constructor would fail with a
        // TypeInitializationException.
        descriptor = root;
        // MessageTypes lists the file's top-level messages in declaration order, so index 0 must
        // belong to AckResponse. If the descriptor bytes were rebuilt with the messages reordered,
        // these indices would pair descriptors with the wrong classes, and the property names in
        // each table would no longer line up with the fields.
        internal__static_AckResponse__Descriptor = Descriptor.MessageTypes[0];
        // The table pairs the descriptor with the message and Builder types named in the type
        // arguments, plus an array of property names with one entry per field in the descriptor's
        // field order. AckResponse's array is empty, so its table exposes no fields.
        internal__static_AckResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AckResponse, global::Dalsavik.Protobuf.Protocol.AckResponse.Builder>(internal__static_AckResponse__Descriptor,
                new string[] { });
        internal__static_ErrorResponse__Descriptor = Descriptor.MessageTypes[1];
        // ErrorResponse, like AckResponse, is given no property names, so its table has no field
        // accessors.
        internal__static_ErrorResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ErrorResponse, global::Dalsavik.Protobuf.Protocol.ErrorResponse.Builder>(internal__static_ErrorResponse__Descriptor,
                new string[] { });
        // This is a one-element array: CheckMailAvailabilityResponse's single field maps to the
        // MailAvailable property. The library finds the accessors by reflecting on the message and
        // the Builder for members derived from this name. Renaming the property without updating
        // the string therefore breaks the lookup when the static constructor runs.
        internal__static_CheckMailAvailabilityResponse__Descriptor = Descriptor.MessageTypes[2];
        internal__static_CheckMailAvailabilityResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityResponse, global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityResponse.Builder>(internal__static_CheckMailAvailabilityResponse__Descriptor,
                new string[] { "MailAvailable", });
        internal__static_ReferralProgramLoadedResponse__Descriptor = Descriptor.MessageTypes[3];
        internal__static_ReferralProgramLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ReferralProgramLoadedResponse, global::Dalsavik.Protobuf.Protocol.ReferralProgramLoadedResponse.Builder>(internal__static_ReferralProgramLoadedResponse__Descriptor,
                new string[] { "SentInvitations", "QualifiedInvitations", });
        // Three names, one per field in field order. The number of names must equal the
        // descriptor's field count, so adding a field to the message means adding its property
        // name here at the matching position.
        internal__static_ActivitiesLoadedResponse__Descriptor = Descriptor.MessageTypes[4];
        internal__static_ActivitiesLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ActivitiesLoadedResponse, global::Dalsavik.Protobuf.Protocol.ActivitiesLoadedResponse.Builder>(internal__static_ActivitiesLoadedResponse__Descriptor,
                new string[] { "ActiveConferences", "EndedConferences", "ScheduledConferences", });
        internal__static_ActiveConferenceActivity__Descriptor = Descriptor.MessageTypes[5];
        internal__static_ActiveConferenceActivity__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ActiveConferenceActivity, global::Dalsavik.Protobuf.Protocol.ActiveConferenceActivity.Builder>(internal__static_ActiveConferenceActivity__Descriptor,
                new string[] { "ConferenceId", "SecurityToken", "ConferenceManagerHost", "ConferenceManagerPort", "InvitationTimestamp", "Invitation", "ConferenceInfo", });
        // The five names follow the descriptor's field order, not alphabetical order, so a field
        // appended to the message belongs after ConferenceInfo.
        internal__static_EndedConferenceActivity__Descriptor = Descriptor.MessageTypes[6];
        internal__static_EndedConferenceActivity__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EndedConferenceActivity, global::Dalsavik.Protobuf.Protocol.EndedConferenceActivity.Builder>(internal__static_EndedConferenceActivity__Descriptor,
                new string[] { "Timestamp", "Participants", "Status", "Duration", "ConferenceInfo", });
        internal__static_BadgeCounterGetResponse__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BadgeCounterGetResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BadgeCounterGetResponse, global::Dalsavik.Protobuf.Protocol.BadgeCounterGetResponse.Builder>(internal__static_BadgeCounterGetResponse__Descriptor,
                new string[] { "BadgeCounters", });
        internal__static_ContactSubscriptionAcceptedResponse__Descriptor = Descriptor.MessageTypes[8];
        internal__static_ContactSubscriptionAcceptedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedResponse, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedResponse.Builder>(internal__static_ContactSubscriptionAcceptedResponse__Descriptor,
                new string[] { "Contact", "GroupId", });
        internal__static_ContactsLoadedResponse__Descriptor = Descriptor.MessageTypes[9];
        internal__static_ContactsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsLoadedResponse, global::Dalsavik.Protobuf.Protocol.ContactsLoadedResponse.Builder>(internal__static_ContactsLoadedResponse__Descriptor,
                new string[] { "Contacts", });
        internal__static_DalsavikInvitationSentResponse__Descriptor = Descriptor.MessageTypes[10];
        internal__static_DalsavikInvitationSentResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DalsavikInvitationSentResponse, global::Dalsavik.Protobuf.Protocol.DalsavikInvitationSentResponse.Builder>(internal__static_DalsavikInvitationSentResponse__Descriptor,
                new string[] { "ContactId", "Login", "GroupId", });
        // This is index 11 here, but the extension handle is Extensions[15]. The message list and
        // the extension list are ordered independently, so a message's position says nothing about
        // its extension's position.
        internal__static_InvitationsSentResponse__Descriptor = Descriptor.MessageTypes[11];
        internal__static_InvitationsSentResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InvitationsSentResponse, global::Dalsavik.Protobuf.Protocol.InvitationsSentResponse.Builder>(internal__static_InvitationsSentResponse__Descriptor,
                new string[] { "ContactRequestedByMailEvent", "ExternalContactRequestedEvent", "Contacts", });
        internal__static_ContactSubscribedResponse__Descriptor = Descriptor.MessageTypes[12];
        internal__static_ContactSubscribedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscribedResponse, global::Dalsavik.Protobuf.Protocol.ContactSubscribedResponse.Builder>(internal__static_ContactSubscribedResponse__Descriptor,
                new string[] { "Contact", "GroupId", });
        // Contact is index 13, between ContactSubscribedResponse and
        // SocialNetworkInvitationsLoadedResponse. Inserting a message ahead of it in the
        // descriptor would shift this index and every later one.
        internal__static_Contact__Descriptor = Descriptor.MessageTypes[13];
        internal__static_Contact__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.Contact, global::Dalsavik.Protobuf.Protocol.Contact.Builder>(internal__static_Contact__Descriptor,
                new string[] { "UserId", "Login", "Nickname", "GroupId", "PresenceStatus", "Timestamp", });
        internal__static_SocialNetworkInvitationsLoadedResponse__Descriptor = Descriptor.MessageTypes[14];
        internal__static_SocialNetworkInvitationsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitationsLoadedResponse, global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitationsLoadedResponse.Builder>(internal__static_SocialNetworkInvitationsLoadedResponse__Descriptor,
                new string[] { "AccountIds", });
        internal__static_LinkedAccountGetResponse__Descriptor = Descriptor.MessageTypes[15];
        internal__static_LinkedAccountGetResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse, global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse.Builder>(internal__static_LinkedAccountGetResponse__Descriptor,
                new string[] { "SocialNetworkCode", "LinkedAccounts", });
        // Nested messages are reached through the outer descriptor's NestedTypes, so this line
        // needs the outer descriptor assigned just above it. Index 0 is the first nested type of
        // LinkedAccountGetResponse.
        internal__static_LinkedAccountGetResponse_LinkedAccount__Descriptor = internal__static_LinkedAccountGetResponse__Descriptor.NestedTypes[0];
        internal__static_LinkedAccountGetResponse_LinkedAccount__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse.Types.LinkedAccount, global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse.Types.LinkedAccount.Builder>(internal__static_LinkedAccountGetResponse_LinkedAccount__Descriptor,
                new string[] { "SocialNetworkAccountId", "ShortProfile", });
        internal__static_SocialNetworkLinkGetResponse__Descriptor = Descriptor.MessageTypes[16];
        internal__static_SocialNetworkLinkGetResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkLinkGetResponse, global::Dalsavik.Protobuf.Protocol.SocialNetworkLinkGetResponse.Builder>(internal__static_SocialNetworkLinkGetResponse__Descriptor,
                new string[] { "SocialNetworkAccountId", });
        internal__static_SocialNetworkAccessTokenGetResponse__Descriptor = Descriptor.MessageTypes[17];
        internal__static_SocialNetworkAccessTokenGetResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SocialNetworkAccessTokenGetResponse, global::Dalsavik.Protobuf.Protocol.SocialNetworkAccessTokenGetResponse.Builder>(internal__static_SocialNetworkAccessTokenGetResponse__Descriptor,
                new string[] { "SocialNetworkAccessToken", });
        // Six names, mixing counters and a list. The string spellings must match the class's
        // property names exactly, because the lookup is by name.
        internal__static_ContactsSyncResultResponse__Descriptor = Descriptor.MessageTypes[18];
        internal__static_ContactsSyncResultResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsSyncResultResponse, global::Dalsavik.Protobuf.Protocol.ContactsSyncResultResponse.Builder>(internal__static_ContactsSyncResultResponse__Descriptor,
                new string[] { "ExternalNetwork", "NbScannedContacts", "NbNonDalsavikContacts", "NbMatchedContacts", "NonDalsavikContacts", "NbNewMatchedContacts", });
        internal__static_ConferenceCreatedResponse__Descriptor = Descriptor.MessageTypes[19];
        internal__static_ConferenceCreatedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceCreatedResponse, global::Dalsavik.Protobuf.Protocol.ConferenceCreatedResponse.Builder>(internal__static_ConferenceCreatedResponse__Descriptor,
                new string[] { "ConferenceId", "SecurityToken", "ConferenceManagerHost", "ConferenceManagerPort", "Invitations", "ConferenceInfo", });
        // GuestAccessConferenceCreatedResponse shares its first five names with
        // ConferenceCreatedResponse but ends with ParticipantId instead of ConferenceInfo. The two
        // tables are unrelated, and each must track its own message.
        internal__static_GuestAccessConferenceCreatedResponse__Descriptor = Descriptor.MessageTypes[20];
        internal__static_GuestAccessConferenceCreatedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GuestAccessConferenceCreatedResponse, global::Dalsavik.Protobuf.Protocol.GuestAccessConferenceCreatedResponse.Builder>(internal__static_GuestAccessConferenceCreatedResponse__Descriptor,
                new string[] { "ConferenceId", "SecurityToken", "ConferenceManagerHost", "ConferenceManagerPort", "Invitations", "ParticipantId", });
        // The nested Answer message of ConferenceJoinedResponse is bound in the next step from
        // this descriptor, so this assignment must stay ahead of it.
        internal__static_ConferenceJoinedResponse__Descriptor = Descriptor.MessageTypes[21];
        internal__static_ConferenceJoinedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse, global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse.Builder>(internal__static_ConferenceJoinedResponse__Descriptor,
                new string[] { "Ssrc", "Participants", "Answer", "QualityIndicator", });
        internal__static_ConferenceJoinedResponse_Answer__Descriptor = internal__static_ConferenceJoinedResponse__Descriptor.NestedTypes[0];
        internal__static_ConferenceJoinedResponse_Answer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse.Types.Answer, global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse.Types.Answer.Builder>(internal__static_ConferenceJoinedResponse_Answer__Descriptor,
                new string[] { "SessionDescription", "SessionCandidates", });
        internal__static_ConferenceRejoinedResponse__Descriptor = Descriptor.MessageTypes[22];
        internal__static_ConferenceRejoinedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceRejoinedResponse, global::Dalsavik.Protobuf.Protocol.ConferenceRejoinedResponse.Builder>(internal__static_ConferenceRejoinedResponse__Descriptor,
                new string[] { "Participants", });
        internal__static_OffersCreatedV2Response__Descriptor = Descriptor.MessageTypes[23];
        internal__static_OffersCreatedV2Response__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response, global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response.Builder>(internal__static_OffersCreatedV2Response__Descriptor,
                new string[] { "SuccededPeerIds", "FailedPeers", });
        // A FailedPeer table holds one name, PeerId. OffersCreatedV2Response and
        // AnswerCreatedV2Response each reach their own FailedPeer through their own descriptor's
        // NestedTypes[0].
        internal__static_OffersCreatedV2Response_FailedPeer__Descriptor = internal__static_OffersCreatedV2Response__Descriptor.NestedTypes[0];
        internal__static_OffersCreatedV2Response_FailedPeer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response.Types.FailedPeer, global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response.Types.FailedPeer.Builder>(internal__static_OffersCreatedV2Response_FailedPeer__Descriptor,
                new string[] { "PeerId", });
        // AnswerCreatedV2Response lists Succeded, SuccededPeerId and FailedPeer. These strings
        // must match the properties letter for letter, spelling included, because the lookup uses
        // the exact name.
        internal__static_AnswerCreatedV2Response__Descriptor = Descriptor.MessageTypes[24];
        internal__static_AnswerCreatedV2Response__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response, global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response.Builder>(internal__static_AnswerCreatedV2Response__Descriptor,
                new string[] { "Succeded", "SuccededPeerId", "FailedPeer", });
        internal__static_AnswerCreatedV2Response_FailedPeer__Descriptor = internal__static_AnswerCreatedV2Response__Descriptor.NestedTypes[0];
        internal__static_AnswerCreatedV2Response_FailedPeer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response.Types.FailedPeer, global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response.Types.FailedPeer.Builder>(internal__static_AnswerCreatedV2Response_FailedPeer__Descriptor,
                new string[] { "PeerId", });
        internal__static_UserInvitedResponse__Descriptor = Descriptor.MessageTypes[25];
        internal__static_UserInvitedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UserInvitedResponse, global::Dalsavik.Protobuf.Protocol.UserInvitedResponse.Builder>(internal__static_UserInvitedResponse__Descriptor,
                new string[] { "Invitations", });
        internal__static_ConferenceParticipant__Descriptor = Descriptor.MessageTypes[26];
        internal__static_ConferenceParticipant__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ConferenceParticipant, global::Dalsavik.Protobuf.Protocol.ConferenceParticipant.Builder>(internal__static_ConferenceParticipant__Descriptor,
                new string[] { "UserId", "Status", "DeviceType", });
        internal__static_DemoConferenceCreatedResponse__Descriptor = Descriptor.MessageTypes[27];
        internal__static_DemoConferenceCreatedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceCreatedResponse, global::Dalsavik.Protobuf.Protocol.DemoConferenceCreatedResponse.Builder>(internal__static_DemoConferenceCreatedResponse__Descriptor,
                new string[] { "ConferenceManagerHost", "ConferenceManagerPort", "ConferenceId", });
        // This table has the same four names as ConferenceJoinedResponse's but binds its own
        // descriptor and types. The Demo variant's Answer is bound next, from this descriptor's
        // NestedTypes[0].
        internal__static_DemoConferenceJoinedResponse__Descriptor = Descriptor.MessageTypes[28];
        internal__static_DemoConferenceJoinedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse, global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse.Builder>(internal__static_DemoConferenceJoinedResponse__Descriptor,
                new string[] { "Ssrc", "Participants", "Answer", "QualityIndicator", });
        internal__static_DemoConferenceJoinedResponse_Answer__Descriptor = internal__static_DemoConferenceJoinedResponse__Descriptor.NestedTypes[0];
        internal__static_DemoConferenceJoinedResponse_Answer__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse.Types.Answer, global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse.Types.Answer.Builder>(internal__static_DemoConferenceJoinedResponse_Answer__Descriptor,
                new string[] { "SessionDescription", "SessionCandidates", });
        internal__static_DemoConferenceParticipant__Descriptor = Descriptor.MessageTypes[29];
        internal__static_DemoConferenceParticipant__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DemoConferenceParticipant, global::Dalsavik.Protobuf.Protocol.DemoConferenceParticipant.Builder>(internal__static_DemoConferenceParticipant__Descriptor,
                new string[] { "User", });
        internal__static_ContactEventsLoadedResponse__Descriptor = Descriptor.MessageTypes[30];
        internal__static_ContactEventsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactEventsLoadedResponse, global::Dalsavik.Protobuf.Protocol.ContactEventsLoadedResponse.Builder>(internal__static_ContactEventsLoadedResponse__Descriptor,
                new string[] { "ContactInvitationEvent", "ContactAcceptedEvent", "ContactRequestedEvent", "ContactRequestedByMailEvent", "ExternalContactRequestedEvent", });
        internal__static_EventsLoadedResponse__Descriptor = Descriptor.MessageTypes[31];
        internal__static_EventsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EventsLoadedResponse, global::Dalsavik.Protobuf.Protocol.EventsLoadedResponse.Builder>(internal__static_EventsLoadedResponse__Descriptor,
                new string[] { "Events", });
        internal__static_MeetingsLoadedResponse__Descriptor = Descriptor.MessageTypes[32];
        internal__static_MeetingsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingsLoadedResponse, global::Dalsavik.Protobuf.Protocol.MeetingsLoadedResponse.Builder>(internal__static_MeetingsLoadedResponse__Descriptor,
                new string[] { "Meetings", });
        internal__static_MeetingDetailsLoadedResponse__Descriptor = Descriptor.MessageTypes[33];
        internal__static_MeetingDetailsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingDetailsLoadedResponse, global::Dalsavik.Protobuf.Protocol.MeetingDetailsLoadedResponse.Builder>(internal__static_MeetingDetailsLoadedResponse__Descriptor,
                new string[] { "Meeting", });
        internal__static_MeetingCreatedResponse__Descriptor = Descriptor.MessageTypes[34];
        internal__static_MeetingCreatedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingCreatedResponse, global::Dalsavik.Protobuf.Protocol.MeetingCreatedResponse.Builder>(internal__static_MeetingCreatedResponse__Descriptor,
                new string[] { "Meeting", });
        internal__static_MeetingGetResponse__Descriptor = Descriptor.MessageTypes[35];
        internal__static_MeetingGetResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.MeetingGetResponse, global::Dalsavik.Protobuf.Protocol.MeetingGetResponse.Builder>(internal__static_MeetingGetResponse__Descriptor,
                new string[] { "MeetingId", });
        // FavoritesLoadedResponse is MessageTypes[36], after the four meeting messages, yet its
        // extension handle, Extensions[27], comes before theirs. This is a concrete case where the
        // two orders differ.
        internal__static_FavoritesLoadedResponse__Descriptor = Descriptor.MessageTypes[36];
        internal__static_FavoritesLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.FavoritesLoadedResponse, global::Dalsavik.Protobuf.Protocol.FavoritesLoadedResponse.Builder>(internal__static_FavoritesLoadedResponse__Descriptor,
                new string[] { "Favorites", });
        // Each contact event table starts with UtcTimestamp. ContactRequestedByMailEvent adds
        // ContactId and ContactMail before Contact, so its accessor positions differ from those of
        // the other three.
        internal__static_ContactInvitedEvent__Descriptor = Descriptor.MessageTypes[37];
        internal__static_ContactInvitedEvent__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactInvitedEvent, global::Dalsavik.Protobuf.Protocol.ContactInvitedEvent.Builder>(internal__static_ContactInvitedEvent__Descriptor,
                new string[] { "UtcTimestamp", "Contact", });
        internal__static_ContactAcceptedEvent__Descriptor = Descriptor.MessageTypes[38];
        internal__static_ContactAcceptedEvent__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactAcceptedEvent, global::Dalsavik.Protobuf.Protocol.ContactAcceptedEvent.Builder>(internal__static_ContactAcceptedEvent__Descriptor,
                new string[] { "UtcTimestamp", "Contact", });
        internal__static_ContactRequestedEvent__Descriptor = Descriptor.MessageTypes[39];
        internal__static_ContactRequestedEvent__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactRequestedEvent, global::Dalsavik.Protobuf.Protocol.ContactRequestedEvent.Builder>(internal__static_ContactRequestedEvent__Descriptor,
                new string[] { "UtcTimestamp", "Contact", });
        internal__static_ContactRequestedByMailEvent__Descriptor = Descriptor.MessageTypes[40];
        internal__static_ContactRequestedByMailEvent__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactRequestedByMailEvent, global::Dalsavik.Protobuf.Protocol.ContactRequestedByMailEvent.Builder>(internal__static_ContactRequestedByMailEvent__Descriptor,
                new string[] { "UtcTimestamp", "ContactId", "ContactMail", "Contact", });
        // The single name is Group, in the singular, because that is how the property is named. It
        // must not be changed to follow the message's plural name.
        internal__static_GroupsLoadedResponse__Descriptor = Descriptor.MessageTypes[41];
        internal__static_GroupsLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GroupsLoadedResponse, global::Dalsavik.Protobuf.Protocol.GroupsLoadedResponse.Builder>(internal__static_GroupsLoadedResponse__Descriptor,
                new string[] { "Group", });
        internal__static_GroupAddedResponse__Descriptor = Descriptor.MessageTypes[42];
        internal__static_GroupAddedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GroupAddedResponse, global::Dalsavik.Protobuf.Protocol.GroupAddedResponse.Builder>(internal__static_GroupAddedResponse__Descriptor,
                new string[] { "GroupId", });
        // LoggedInResponse has the longest list here, with seven names. ApplicationParams is last,
        // so a field appended to the message maps to the eighth position.
        internal__static_LoggedInResponse__Descriptor = Descriptor.MessageTypes[43];
        internal__static_LoggedInResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoggedInResponse, global::Dalsavik.Protobuf.Protocol.LoggedInResponse.Builder>(internal__static_LoggedInResponse__Descriptor,
                new string[] { "Login", "UserId", "SessionId", "ServerTimestamp", "Network", "FirstLogin", "ApplicationParams", });
        internal__static_VersionCheckedResponse__Descriptor = Descriptor.MessageTypes[44];
        internal__static_VersionCheckedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.VersionCheckedResponse, global::Dalsavik.Protobuf.Protocol.VersionCheckedResponse.Builder>(internal__static_VersionCheckedResponse__Descriptor,
                new string[] { "SessionManagerPublicAddress", });
        internal__static_ProfileLoadedResponse__Descriptor = Descriptor.MessageTypes[45];
        internal__static_ProfileLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ProfileLoadedResponse, global::Dalsavik.Protobuf.Protocol.ProfileLoadedResponse.Builder>(internal__static_ProfileLoadedResponse__Descriptor,
                new string[] { "Profiles", });
        internal__static_OwnProfileLoadedResponse__Descriptor = Descriptor.MessageTypes[46];
        internal__static_OwnProfileLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.OwnProfileLoadedResponse, global::Dalsavik.Protobuf.Protocol.OwnProfileLoadedResponse.Builder>(internal__static_OwnProfileLoadedResponse__Descriptor,
                new string[] { "Profile", });
        internal__static_AvatarLoadedResponse__Descriptor = Descriptor.MessageTypes[47];
        internal__static_AvatarLoadedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AvatarLoadedResponse, global::Dalsavik.Protobuf.Protocol.AvatarLoadedResponse.Builder>(internal__static_AvatarLoadedResponse__Descriptor,
                new string[] { "Photo", });
        internal__static_AvatarUpdatedResponse__Descriptor = Descriptor.MessageTypes[48];
        internal__static_AvatarUpdatedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedResponse, global::Dalsavik.Protobuf.Protocol.AvatarUpdatedResponse.Builder>(internal__static_AvatarUpdatedResponse__Descriptor,
                new string[] { "PhotoId", });
        // E164PhoneNumber starts with a capital E followed by digits, matching the property's
        // spelling. The reflection lookup is case-sensitive.
        internal__static_PhoneAddedResponse__Descriptor = Descriptor.MessageTypes[49];
        internal__static_PhoneAddedResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PhoneAddedResponse, global::Dalsavik.Protobuf.Protocol.PhoneAddedResponse.Builder>(internal__static_PhoneAddedResponse__Descriptor,
                new string[] { "E164PhoneNumber", "Validable", });
        internal__static_ContactByLoginFoundResponse__Descriptor = Descriptor.MessageTypes[50];
        internal__static_ContactByLoginFoundResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactByLoginFoundResponse, global::Dalsavik.Protobuf.Protocol.ContactByLoginFoundResponse.Builder>(internal__static_ContactByLoginFoundResponse__Descriptor,
                new string[] { "Contact", });
        internal__static_ContactsFoundResponse__Descriptor = Descriptor.MessageTypes[51];
        internal__static_ContactsFoundResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactsFoundResponse, global::Dalsavik.Protobuf.Protocol.ContactsFoundResponse.Builder>(internal__static_ContactsFoundResponse__Descriptor,
                new string[] { "TotalCount", "Contacts", });
        // This is the last top-level message, index 52. Indices 0 to 52 are each bound once above.
        internal__static_PstnPhoneNumberFoundResponse__Descriptor = Descriptor.MessageTypes[52];
        internal__static_PstnPhoneNumberFoundResponse__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.PstnPhoneNumberFoundResponse, global::Dalsavik.Protobuf.Protocol.PstnPhoneNumberFoundResponse.Builder>(internal__static_PstnPhoneNumberFoundResponse__Descriptor,
                new string[] { "Nodes", "NodeTypeName", });
        // Extension handles are created only after all descriptors and tables exist.
        // GeneratedSingleExtension.CreateInstance wraps the FieldDescriptor of one non-repeated
        // extension, typed by the payload message class. Extensions lists the file's extensions in
        // declaration order, so the type argument at each index must name the payload type of the
        // extension at that position.
        AckResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AckResponse>.CreateInstance(Descriptor.Extensions[0]);
        ErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ErrorResponse>.CreateInstance(Descriptor.Extensions[1]);
        CheckMailAvailabilityResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityResponse>.CreateInstance(Descriptor.Extensions[2]);
        ReferralProgramLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ReferralProgramLoadedResponse>.CreateInstance(Descriptor.Extensions[3]);
        ActivitiesLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ActivitiesLoadedResponse>.CreateInstance(Descriptor.Extensions[4]);
        BadgeCounterGetResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.BadgeCounterGetResponse>.CreateInstance(Descriptor.Extensions[5]);
        ContactSubscriptionAcceptedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionAcceptedResponse>.CreateInstance(Descriptor.Extensions[6]);
        ContactsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsLoadedResponse>.CreateInstance(Descriptor.Extensions[7]);
        DalsavikInvitationSentResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.DalsavikInvitationSentResponse>.CreateInstance(Descriptor.Extensions[8]);
        ContactSubscribedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactSubscribedResponse>.CreateInstance(Descriptor.Extensions[9]);
        SocialNetworkInvitationsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.SocialNetworkInvitationsLoadedResponse>.CreateInstance(Descriptor.Extensions[10]);
        LinkedAccountGetResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.LinkedAccountGetResponse>.CreateInstance(Descriptor.Extensions[11]);
        SocialNetworkLinkGetResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.SocialNetworkLinkGetResponse>.CreateInstance(Descriptor.Extensions[12]);
        SocialNetworkAccessTokenGetResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.SocialNetworkAccessTokenGetResponse>.CreateInstance(Descriptor.Extensions[13]);
        ContactsSyncResultResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsSyncResultResponse>.CreateInstance(Descriptor.Extensions[14]);
        InvitationsSentResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.InvitationsSentResponse>.CreateInstance(Descriptor.Extensions[15]);
        // ConferenceCreatedResponse is Extensions[16], although its message is MessageTypes[19].
        // The two indices are unrelated, so check each one against its own list when editing.
        ConferenceCreatedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceCreatedResponse>.CreateInstance(Descriptor.Extensions[16]);
        ConferenceJoinedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceJoinedResponse>.CreateInstance(Descriptor.Extensions[17]);
        UserInvitedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.UserInvitedResponse>.CreateInstance(Descriptor.Extensions[18]);
        DemoConferenceCreatedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.DemoConferenceCreatedResponse>.CreateInstance(Descriptor.Extensions[19]);
        DemoConferenceJoinedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.DemoConferenceJoinedResponse>.CreateInstance(Descriptor.Extensions[20]);
        ConferenceRejoinedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceRejoinedResponse>.CreateInstance(Descriptor.Extensions[21]);
        // GuestAccessConferenceCreatedResponse comes after ConferenceRejoinedResponse in the
        // extension list, at 22, but before ConferenceJoinedResponse in the message list, at 20.
        GuestAccessConferenceCreatedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.GuestAccessConferenceCreatedResponse>.CreateInstance(Descriptor.Extensions[22]);
        OffersCreatedV2Response = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OffersCreatedV2Response>.CreateInstance(Descriptor.Extensions[23]);
        AnswerCreatedV2Response = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AnswerCreatedV2Response>.CreateInstance(Descriptor.Extensions[24]);
        ContactEventsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactEventsLoadedResponse>.CreateInstance(Descriptor.Extensions[25]);
        EventsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.EventsLoadedResponse>.CreateInstance(Descriptor.Extensions[26]);
        FavoritesLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.FavoritesLoadedResponse>.CreateInstance(Descriptor.Extensions[27]);
        MeetingsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingsLoadedResponse>.CreateInstance(Descriptor.Extensions[28]);
        MeetingDetailsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingDetailsLoadedResponse>.CreateInstance(Descriptor.Extensions[29]);
        MeetingCreatedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingCreatedResponse>.CreateInstance(Descriptor.Extensions[30]);
        MeetingGetResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MeetingGetResponse>.CreateInstance(Descriptor.Extensions[31]);
        GroupsLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.GroupsLoadedResponse>.CreateInstance(Descriptor.Extensions[32]);
        GroupAddedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.GroupAddedResponse>.CreateInstance(Descriptor.Extensions[33]);
        LoggedInResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.LoggedInResponse>.CreateInstance(Descriptor.Extensions[34]);
        VersionCheckedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.VersionCheckedResponse>.CreateInstance(Descriptor.Extensions[35]);
        ProfileLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ProfileLoadedResponse>.CreateInstance(Descriptor.Extensions[36]);
        AvatarLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AvatarLoadedResponse>.CreateInstance(Descriptor.Extensions[37]);
        OwnProfileLoadedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.OwnProfileLoadedResponse>.CreateInstance(Descriptor.Extensions[38]);
        AvatarUpdatedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AvatarUpdatedResponse>.CreateInstance(Descriptor.Extensions[39]);
        PhoneAddedResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.PhoneAddedResponse>.CreateInstance(Descriptor.Extensions[40]);
        ContactByLoginFoundResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactByLoginFoundResponse>.CreateInstance(Descriptor.Extensions[41]);
        ContactsFoundResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ContactsFoundResponse>.CreateInstance(Descriptor.Extensions[42]);
        PstnPhoneNumberFoundResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.PstnPhoneNumberFoundResponse>.CreateInstance(Descriptor.Extensions[43]);
        // The error handles start at index 44, directly after the 44 response extensions at 0 to
        // 43. Their type arguments are error payload types that have no descriptor or table in
        // this class.
        InternalServerErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.InternalServerError>.CreateInstance(Descriptor.Extensions[44]);
        TransientErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.TransientError>.CreateInstance(Descriptor.Extensions[45]);
        BadProtocolVersionErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.BadProtocolVersionError>.CreateInstance(Descriptor.Extensions[46]);
        MaxConferenceUserReachedErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.MaxConferenceUserReachedError>.CreateInstance(Descriptor.Extensions[47]);
        CrossInvitationErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.CrossInvitationError>.CreateInstance(Descriptor.Extensions[48]);
        NotAuthorizedErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.NotAuthorizedError>.CreateInstance(Descriptor.Extensions[49]);
        NotFoundErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.NotFoundError>.CreateInstance(Descriptor.Extensions[50]);
        AccountNotActivatedErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AccountNotActivatedError>.CreateInstance(Descriptor.Extensions[51]);
        AlreadyLoggedErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.AlreadyLoggedError>.CreateInstance(Descriptor.Extensions[52]);
        // Index 53 is the LoginFailedError handle, between AlreadyLoggedErrorResponse at 52 and
        // ParsingErrorResponse at 54.
        LoginFailedError = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.LoginFailedError>.CreateInstance(Descriptor.Extensions[53]);
        ParsingErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ParsingError>.CreateInstance(Descriptor.Extensions[54]);
        InvalidEmailErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.InvalidEmailError>.CreateInstance(Descriptor.Extensions[55]);
        ConferenceNotFoundErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceNotFoundError>.CreateInstance(Descriptor.Extensions[56]);
        ConferenceNotStartedErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceNotStartedError>.CreateInstance(Descriptor.Extensions[57]);
        // This is the last extension, index 58. That makes 59 handles in all, matching the 59
        // fields, the 59 registrations and the 59 field-number constants.
        ConferenceFinishedErrorResponse = pb::GeneratedSingleExtension<global::Dalsavik.Protobuf.Protocol.ConferenceFinishedError>.CreateInstance(Descriptor.Extensions[58]);
        // A new registry built for the library's use while the descriptor is being constructed. It
        // is separate from any registry that callers create and pass to parsers.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This call comes only now, after every handle above is set; calling it earlier would pass
        // null handles to the registry. The call is allowed while the static constructor is still
        // running because it happens on the same thread that is initializing the type.
        RegisterAllExtensions(registry);
        // The dependencies add their own extensions to the same registry, so the extensions
        // defined across these files are known to the library together. Their static constructors
        // have already run, because their Descriptor properties were read when the dependency
        // array was built.
        global::Dalsavik.Protobuf.Protocol.DalsavikClientCommon.RegisterAllExtensions(registry);
        global::Dalsavik.Protobuf.Protocol.DalsavikError.RegisterAllExtensions(registry);
        // The last two registrations come from the descriptor option files that this file depends
        // on. They let options written with those extensions be interpreted as typed values.
        global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.RegisterAllExtensions(registry);
        global::google.protobuf.Objectivecdescriptor.RegisterAllExtensions(registry);
        // The returned registry goes back to InternalBuildGeneratedFileFrom. Nothing in this class
        // keeps a reference to it afterwards.
        return registry;
      };
      // Builds the FileDescriptor from the decoded bytes, resolving references against the
      // dependency descriptors in this array, and then calls the assigner. Reading each
      // dependency's Descriptor property here runs that type's static constructor first, so the
      // dependencies are built before this file. The array must list every file that the
      // descriptor data depends on; otherwise references into those files cannot be resolved and
      // construction fails.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Dalsavik.Protobuf.Protocol.DalsavikClientCommon.Descriptor,
          global::Dalsavik.Protobuf.Protocol.DalsavikError.Descriptor,
          global::Google.ProtocolBuffers.DescriptorProtos.CSharpOptions.Descriptor,
          global::google.protobuf.Objectivecdescriptor.Descriptor,
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
