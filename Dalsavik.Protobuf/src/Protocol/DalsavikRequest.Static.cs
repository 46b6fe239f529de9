/*
 * Builds one extension handle for each request message type and stores it in the matching static
 * field of DalsavikRequest. The static constructor calls Create once per request, passing the
 * field as an out argument with the FieldNumber constant of the same stem. Create wraps that
 * number in a new FieldDescriptor and asks GeneratedSingleExtension<T> for a handle. T is never
 * written out: the compiler infers it from the declared type of each out field. The pb and pbd
 * aliases start at global::, so a namespace named Google nested under Dalsavik.Protobuf cannot
 * shadow the library.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Dalsavik.Protobuf.Protocol {
  internal static partial class DalsavikRequest {
    /// <summary>
    /// The descriptor bytes of request.proto are not in the tree, so each extension handle is made
    /// from its field-number constant. The field numbers inside the request messages are set on the
    /// message classes themselves (the DalsavikRequest folder); client and server share them there.
    /// </summary>
    static DalsavikRequest() {
      // C# runs this static constructor once, before the first access to any static member of
      // DalsavikRequest, so every handle below is assigned before anything can read it. If any
      // Create call throws, the type fails to initialize, and every later access to its static
      // members throws TypeInitializationException.
      Create(out BenchmarkRequest, BenchmarkRequestFieldNumber);
      // Each call pairs a field with the constant of the same stem, such as ChangePasswordRequest
      // with ChangePasswordRequestFieldNumber. Passing another request's constant would bind this
      // handle to that number. The compiler cannot catch the mistake, because any constant that
      // converts to int fits the parameter.
      Create(out ChangePasswordRequest, ChangePasswordRequestFieldNumber);
      Create(out CheckMailAvailabilityRequest, CheckMailAvailabilityRequestFieldNumber);
      Create(out RegisterUserRequest, RegisterUserRequestFieldNumber);
      Create(out ResetPasswordRequest, ResetPasswordRequestFieldNumber);
      Create(out ResendCreationMailRequest, ResendCreationMailRequestFieldNumber);
      Create(out LoadReferralProgramRequest, LoadReferralProgramRequestFieldNumber);
      Create(out LoadActivitiesRequest, LoadActivitiesRequestFieldNumber);
      Create(out GetBadgeCounterRequest, GetBadgeCounterRequestFieldNumber);
      Create(out ClearActivitiesRequest, ClearActivitiesRequestFieldNumber);
      Create(out AcceptContactSubscriptionRequest, AcceptContactSubscriptionRequestFieldNumber);
      Create(out ChangeContactGroupRequest, ChangeContactGroupRequestFieldNumber);
      Create(out DeclineContactSubscriptionRequest, DeclineContactSubscriptionRequestFieldNumber);
      Create(out LoadContactsRequest, LoadContactsRequestFieldNumber);
      Create(out RemoveContactSubscriptionRequest, RemoveContactSubscriptionRequestFieldNumber);
      Create(out SendDalsavikInvitationRequest, SendDalsavikInvitationRequestFieldNumber);
      Create(out ContactSubscriptionRequest, ContactSubscriptionRequestFieldNumber);
      // Create itself reads only its two arguments and writes only its out field, so one call does
      // not feed the next.
      Create(out SendChatMessageRequest, SendChatMessageRequestFieldNumber);
      Create(out SendSocialNetworkInvitationsRequest, SendSocialNetworkInvitationsRequestFieldNumber);
      Create(out LoadSocialNetworkInvitationsRequest, LoadSocialNetworkInvitationsRequestFieldNumber);
      Create(out GetLinkedAccountRequest, GetLinkedAccountRequestFieldNumber);
      Create(out LinkSocialNetworkAccountRequest, LinkSocialNetworkAccountRequestFieldNumber);
      Create(out GetSocialNetworkLinkRequest, GetSocialNetworkLinkRequestFieldNumber);
      Create(out RemoveSocialNetworkLinkRequest, RemoveSocialNetworkLinkRequestFieldNumber);
      Create(out SetSocialNetworkAccessTokenRequest, SetSocialNetworkAccessTokenRequestFieldNumber);
      Create(out GetSocialNetworkAccessTokenRequest, GetSocialNetworkAccessTokenRequestFieldNumber);
      Create(out SendMailInvitationsRequest, SendMailInvitationsRequestFieldNumber);
      Create(out SendSmsInvitationsRequest, SendSmsInvitationsRequestFieldNumber);
      Create(out RemoveExternalContactSubscriptionRequest, RemoveExternalContactSubscriptionRequestFieldNumber);
      Create(out CreateConferenceRequest, CreateConferenceRequestFieldNumber);
      Create(out JoinConferenceRequest, JoinConferenceRequestFieldNumber);
      Create(out LeaveConferenceRequest, LeaveConferenceRequestFieldNumber);
      Create(out DeclineInvitationRequest, DeclineInvitationRequestFieldNumber);
      Create(out LaterInvitationRequest, LaterInvitationRequestFieldNumber);
      Create(out InviteUserRequest, InviteUserRequestFieldNumber);
      Create(out InviteWhisperRequest, InviteWhisperRequestFieldNumber);
      Create(out AcceptWhisperRequest, AcceptWhisperRequestFieldNumber);
      Create(out DeclineWhisperRequest, DeclineWhisperRequestFieldNumber);
      Create(out LeaveWhisperRequest, LeaveWhisperRequestFieldNumber);
      Create(out RejoinConferenceRequest, RejoinConferenceRequestFieldNumber);
      Create(out RecallUserRequest, RecallUserRequestFieldNumber);
      Create(out CreateMeetNowConferenceRequest, CreateMeetNowConferenceRequestFieldNumber);
      Create(out ScheduleConferenceRequest, ScheduleConferenceRequestFieldNumber);
      Create(out CreateGuestAccessConferenceRequest, CreateGuestAccessConferenceRequestFieldNumber);
      Create(out CreateDemoConferenceRequest, CreateDemoConferenceRequestFieldNumber);
      Create(out JoinDemoConferenceRequest, JoinDemoConferenceRequestFieldNumber);
      Create(out LeaveDemoConferenceRequest, LeaveDemoConferenceRequestFieldNumber);
      Create(out CreateDemoConferenceOffersRequest, CreateDemoConferenceOffersRequestFieldNumber);
      Create(out CreateConferenceFromMeetRequest, CreateConferenceFromMeetRequestFieldNumber);
      Create(out CancelScheduledConferenceRequest, CancelScheduledConferenceRequestFieldNumber);
      Create(out CreateConferenceOffersRequest, CreateConferenceOffersRequestFieldNumber);
      // Here CreateConferenceAnswerRequest is the static field, not the message class of the same
      // name: an out argument must be a variable, so only the field fits.
      Create(out CreateConferenceAnswerRequest, CreateConferenceAnswerRequestFieldNumber);
      // The V1 and V2 offers and answers get their own fields and constants. Their handles carry
      // different numbers only if the V1 and V2 constants differ.
      Create(out CreateConferenceOffersV2Request, CreateConferenceOffersV2RequestFieldNumber);
      Create(out CreateConferenceAnswerV2Request, CreateConferenceAnswerV2RequestFieldNumber);
      Create(out DecreaseConferenceQualityRequest, DecreaseConferenceQualityRequestFieldNumber);
      Create(out UpdateConferenceQualityRequest, UpdateConferenceQualityRequestFieldNumber);
      Create(out LoadContactEventsRequest, LoadContactEventsRequestFieldNumber);
      Create(out ClearEventsRequest, ClearEventsRequestFieldNumber);
      Create(out LoadEventsRequest, LoadEventsRequestFieldNumber);
      Create(out ReadEventsRequest, ReadEventsRequestFieldNumber);
      Create(out LoadFavoritesRequest, LoadFavoritesRequestFieldNumber);
      Create(out LoadMeetingsRequest, LoadMeetingsRequestFieldNumber);
      Create(out LoadMeetingDetailsRequest, LoadMeetingDetailsRequestFieldNumber);
      Create(out CreateMeetingRequest, CreateMeetingRequestFieldNumber);
      Create(out GetMeetingRequest, GetMeetingRequestFieldNumber);
      Create(out ReadMeetingRequest, ReadMeetingRequestFieldNumber);
      Create(out LoadGroupsRequest, LoadGroupsRequestFieldNumber);
      Create(out AddGroupRequest, AddGroupRequestFieldNumber);
      Create(out ModifyGroupRequest, ModifyGroupRequestFieldNumber);
      Create(out RemoveGroupRequest, RemoveGroupRequestFieldNumber);
      // Traced: if LoginRequest is declared as GeneratedExtensionBase<X>, then T is X. Create
      // builds a FieldDescriptor holding LoginRequestFieldNumber, passes it to
      // GeneratedSingleExtension<X>.CreateInstance, and stores the result in LoginRequest.
      Create(out LoginRequest, LoginRequestFieldNumber);
      Create(out CheckVersionRequest, CheckVersionRequestFieldNumber);
      Create(out EnterBackgroundSessionRequest, EnterBackgroundSessionRequestFieldNumber);
      Create(out ExitBackgroundSessionRequest, ExitBackgroundSessionRequestFieldNumber);
      Create(out RefreshBackgroundSessionRequest, RefreshBackgroundSessionRequestFieldNumber);
      Create(out ExternalLoginRequest, ExternalLoginRequestFieldNumber);
      Create(out LoginWithTokenRequest, LoginWithTokenRequestFieldNumber);
      Create(out LogoutRequest, LogoutRequestFieldNumber);
      Create(out DisconnectRequest, DisconnectRequestFieldNumber);
      Create(out LoadProfileRequest, LoadProfileRequestFieldNumber);
      Create(out LoadAvatarRequest, LoadAvatarRequestFieldNumber);
      Create(out LoadOwnProfileRequest, LoadOwnProfileRequestFieldNumber);
      Create(out UpdateAvatarRequest, UpdateAvatarRequestFieldNumber);
      Create(out UpdatePresenceRequest, UpdatePresenceRequestFieldNumber);
      Create(out UpdateProfileRequest, UpdateProfileRequestFieldNumber);
      Create(out UpdateContactProfileRequest, UpdateContactProfileRequestFieldNumber);
      Create(out AddEmailRequest, AddEmailRequestFieldNumber);
      Create(out RemoveEmailRequest, RemoveEmailRequestFieldNumber);
      Create(out AddPhoneRequest, AddPhoneRequestFieldNumber);
      Create(out RemovePhoneRequest, RemovePhoneRequestFieldNumber);
      Create(out ValidatePhoneRequest, ValidatePhoneRequestFieldNumber);
      Create(out SetEmailAsDefaultRequest, SetEmailAsDefaultRequestFieldNumber);
      Create(out SetPhoneAsDefaultRequest, SetPhoneAsDefaultRequestFieldNumber);
      Create(out ResendValidationEmailRequest, ResendValidationEmailRequestFieldNumber);
      Create(out ResendValidationSmsRequest, ResendValidationSmsRequestFieldNumber);
      Create(out SearchContactByLoginRequest, SearchContactByLoginRequestFieldNumber);
      Create(out SearchContactsRequest, SearchContactsRequestFieldNumber);
      Create(out SearchPstnPhoneNumberRequest, SearchPstnPhoneNumberRequestFieldNumber);
      Create(out ExternalContactSyncRequest, ExternalContactSyncRequestFieldNumber);
      Create(out AddressBookContactSyncRequest, AddressBookContactSyncRequestFieldNumber);
      Create(out ExternalNetworkShareRequest, ExternalNetworkShareRequestFieldNumber);
      // To add a request type, declare a field of exactly GeneratedExtensionBase<T>, add a
      // FieldNumber constant, and add one more call to this list. A field left out of the list
      // keeps its default value, null.
      Create(out SendExternalAccessTokenRequest, SendExternalAccessTokenRequestFieldNumber);
    }

    /// <summary>
    /// Being generic, Create serves every request type. An out argument must match the parameter
    /// type exactly, which is how T is inferred at each call, and why a field declared as a
    /// subclass of GeneratedExtensionBase&lt;T&gt; would not compile here.
    /// </summary>
    private static void Create<T>(out pb::GeneratedExtensionBase<T> extension, int fieldNumber) {
      // Each call makes a new FieldDescriptor from the number alone, so no two handles share a
      // descriptor object, even if two constants were equal.
      extension = pb::GeneratedSingleExtension<T>.CreateInstance(new pbd::FieldDescriptor(fieldNumber));
    }
  }
}
