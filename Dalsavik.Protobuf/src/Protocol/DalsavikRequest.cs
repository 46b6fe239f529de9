#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Dalsavik.Protobuf.Protocol {
  internal static partial class DalsavikRequest {
    #region Extension registration
    /// <summary>
    /// Fills the caller's registry with 102 Add calls in sequence and returns nothing, so
    /// afterwards the result lives in the registry, not in this class. A parse uses only the
    /// extensions in the registry it is given. Any extension left out here comes through a parse as
    /// unknown fields, and a message parsed without a registry shows none of these extensions as
    /// set. Call this before the registry is used for parsing, because a parse that has already run
    /// is not redone when entries are added later.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Each argument is a static member of this same class, reached through its fully qualified
      // global:: name. The reference therefore resolves the same way whatever using aliases or
      // nested namespaces are in scope, and no local name can shadow it.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.BenchmarkRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ChangePasswordRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CheckMailAvailabilityRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RegisterUserRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ResetPasswordRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ResendCreationMailRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadReferralProgramRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadActivitiesRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.GetBadgeCounterRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ClearActivitiesRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.AcceptContactSubscriptionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ChangeContactGroupRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.DeclineContactSubscriptionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadContactsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RemoveContactSubscriptionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SendDalsavikInvitationRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ContactSubscriptionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SendChatMessageRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SendSocialNetworkInvitationsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadSocialNetworkInvitationsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.GetLinkedAccountRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LinkSocialNetworkAccountRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.GetSocialNetworkLinkRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RemoveSocialNetworkLinkRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SetSocialNetworkAccessTokenRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.GetSocialNetworkAccessTokenRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SendMailInvitationsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SendSmsInvitationsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RemoveExternalContactSubscriptionRequest);
      // Conference entries sit in the same registry as the account and contact ones because a
      // single registry can serve every message that carries these extensions. When parsing, each
      // extension is found by its containing message type and the field number it arrives with,
      // not by where it sits in this list.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.JoinConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LeaveConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.DeclineInvitationRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LaterInvitationRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.InviteUserRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.InviteWhisperRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.AcceptWhisperRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.DeclineWhisperRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LeaveWhisperRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RejoinConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RecallUserRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateMeetNowConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ScheduleConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateGuestAccessConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateDemoConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.JoinDemoConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LeaveDemoConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateDemoConferenceOffersRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateConferenceFromMeetRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CancelScheduledConferenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateConferenceOffersRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateConferenceAnswerRequest);
      // The V2 offer and answer extensions are registered alongside the earlier offer and answer
      // ones, so a registry filled here can decode messages that use either form.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateConferenceOffersV2Request);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateConferenceAnswerV2Request);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.DecreaseConferenceQualityRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.UpdateConferenceQualityRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadContactEventsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ClearEventsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadEventsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ReadEventsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadFavoritesRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadMeetingsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadMeetingDetailsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CreateMeetingRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.GetMeetingRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ReadMeetingRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadGroupsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.AddGroupRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ModifyGroupRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RemoveGroupRequest);
      // The login, session and logout requests are registered like the others. Adding them to the
      // registry sends nothing and performs no login; it only lets the parser recognise their
      // field numbers and build typed values for them.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoginRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.CheckVersionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.EnterBackgroundSessionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ExitBackgroundSessionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RefreshBackgroundSessionRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ExternalLoginRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoginWithTokenRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LogoutRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.DisconnectRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadProfileRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadAvatarRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.LoadOwnProfileRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.UpdateAvatarRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.UpdatePresenceRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.UpdateProfileRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.UpdateContactProfileRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.AddEmailRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RemoveEmailRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.AddPhoneRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.RemovePhoneRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ValidatePhoneRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SetEmailAsDefaultRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SetPhoneAsDefaultRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ResendValidationEmailRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ResendValidationSmsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SearchContactByLoginRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SearchContactsRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SearchPstnPhoneNumberRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ExternalContactSyncRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.AddressBookContactSyncRequest);
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.ExternalNetworkShareRequest);
      // This is the last registration. Once it returns, the registry knows every extension passed
      // in above and can be used for parsing.
      registry.Add(global::Dalsavik.Protobuf.Protocol.DalsavikRequest.SendExternalAccessTokenRequest);
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Read-only access to the file descriptor. Callers use it to reach, through reflection, the
    /// message types and extensions this file declares, for example to find one by name or inspect
    /// its fields.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      // Returns the object held in the static descriptor field as it is, building nothing on each
      // call, so every caller gets the same descriptor instance. With no setter, the descriptor
      // cannot be replaced through this property.
      get { return descriptor; }
    }
    #endregion
  }

  #endregion Designer generated code
}

#pragma warning restore 1591, 0612, 3021
