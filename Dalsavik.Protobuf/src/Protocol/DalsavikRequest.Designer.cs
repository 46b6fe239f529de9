#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using global::Google.ProtocolBuffers;

namespace Dalsavik.Protobuf.Protocol {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  internal static partial class DalsavikRequest {
    #region Generated Message Extensions

    public const int BenchmarkRequestFieldNumber = 10000;

    public const int ChangePasswordRequestFieldNumber = 10010;

    public const int CheckMailAvailabilityRequestFieldNumber = 10011;

    public const int RegisterUserRequestFieldNumber = 10012;

    public const int ResetPasswordRequestFieldNumber = 10013;

    public const int ResendCreationMailRequestFieldNumber = 10014;

    public const int LoadReferralProgramRequestFieldNumber = 10015;

    public const int LoadActivitiesRequestFieldNumber = 11000;

    public const int GetBadgeCounterRequestFieldNumber = 11001;

    public const int ClearActivitiesRequestFieldNumber = 11002;

    public const int AcceptContactSubscriptionRequestFieldNumber = 12000;

    public const int ChangeContactGroupRequestFieldNumber = 12001;

    public const int DeclineContactSubscriptionRequestFieldNumber = 12002;

    public const int LoadContactsRequestFieldNumber = 12003;

    public const int RemoveContactSubscriptionRequestFieldNumber = 12004;

    public const int SendDalsavikInvitationRequestFieldNumber = 12005;

    public const int ContactSubscriptionRequestFieldNumber = 12006;

    public const int SendChatMessageRequestFieldNumber = 12007;

    public const int SendSocialNetworkInvitationsRequestFieldNumber = 12008;

    public const int LoadSocialNetworkInvitationsRequestFieldNumber = 12009;

    public const int GetLinkedAccountRequestFieldNumber = 12010;

    public const int LinkSocialNetworkAccountRequestFieldNumber = 12011;

    public const int GetSocialNetworkLinkRequestFieldNumber = 12012;

    public const int RemoveSocialNetworkLinkRequestFieldNumber = 12013;

    public const int SetSocialNetworkAccessTokenRequestFieldNumber = 12014;

    public const int GetSocialNetworkAccessTokenRequestFieldNumber = 12015;

    public const int SendMailInvitationsRequestFieldNumber = 12016;

    public const int SendSmsInvitationsRequestFieldNumber = 12017;

    public const int RemoveExternalContactSubscriptionRequestFieldNumber = 12018;

    public const int CreateConferenceRequestFieldNumber = 13000;

    public const int JoinConferenceRequestFieldNumber = 13001;

    public const int LeaveConferenceRequestFieldNumber = 13002;

    public const int DeclineInvitationRequestFieldNumber = 13003;

    public const int LaterInvitationRequestFieldNumber = 13004;

    public const int InviteUserRequestFieldNumber = 13005;

    public const int InviteWhisperRequestFieldNumber = 13006;

    public const int AcceptWhisperRequestFieldNumber = 13007;

    public const int DeclineWhisperRequestFieldNumber = 13008;

    public const int LeaveWhisperRequestFieldNumber = 13009;

    public const int RejoinConferenceRequestFieldNumber = 13010;

    public const int RecallUserRequestFieldNumber = 13011;

    public const int CreateMeetNowConferenceRequestFieldNumber = 13012;

    public const int ScheduleConferenceRequestFieldNumber = 13013;

    public const int CreateGuestAccessConferenceRequestFieldNumber = 13014;

    public const int CreateDemoConferenceRequestFieldNumber = 13020;

    public const int JoinDemoConferenceRequestFieldNumber = 13021;

    public const int LeaveDemoConferenceRequestFieldNumber = 13022;

    public const int CreateDemoConferenceOffersRequestFieldNumber = 13023;

    public const int CreateConferenceFromMeetRequestFieldNumber = 13030;

    public const int CancelScheduledConferenceRequestFieldNumber = 13031;

    public const int CreateConferenceOffersRequestFieldNumber = 13040;

    public const int CreateConferenceAnswerRequestFieldNumber = 13041;

    public const int CreateConferenceOffersV2RequestFieldNumber = 13042;

    public const int CreateConferenceAnswerV2RequestFieldNumber = 13043;

    public const int DecreaseConferenceQualityRequestFieldNumber = 13050;

    public const int UpdateConferenceQualityRequestFieldNumber = 13051;

    public const int LoadContactEventsRequestFieldNumber = 14000;

    public const int ClearEventsRequestFieldNumber = 14001;

    public const int LoadEventsRequestFieldNumber = 14002;

    public const int ReadEventsRequestFieldNumber = 14003;

    public const int LoadFavoritesRequestFieldNumber = 14004;

    public const int LoadMeetingsRequestFieldNumber = 14005;

    public const int LoadMeetingDetailsRequestFieldNumber = 14006;

    public const int CreateMeetingRequestFieldNumber = 14007;

    public const int GetMeetingRequestFieldNumber = 14008;

    public const int ReadMeetingRequestFieldNumber = 14009;

    public const int LoadGroupsRequestFieldNumber = 15000;

    public const int AddGroupRequestFieldNumber = 15001;

    public const int ModifyGroupRequestFieldNumber = 15002;

    public const int RemoveGroupRequestFieldNumber = 15003;

    public const int LoginRequestFieldNumber = 16000;

    public const int CheckVersionRequestFieldNumber = 16001;

    public const int EnterBackgroundSessionRequestFieldNumber = 16002;

    public const int ExitBackgroundSessionRequestFieldNumber = 16003;

    public const int RefreshBackgroundSessionRequestFieldNumber = 16004;

    public const int ExternalLoginRequestFieldNumber = 16005;

    public const int LoginWithTokenRequestFieldNumber = 16006;

    public const int LogoutRequestFieldNumber = 16007;

    public const int DisconnectRequestFieldNumber = 16008;

    public const int LoadProfileRequestFieldNumber = 17000;

    public const int LoadAvatarRequestFieldNumber = 17001;

    public const int LoadOwnProfileRequestFieldNumber = 17002;

    public const int UpdateAvatarRequestFieldNumber = 17003;

    public const int UpdatePresenceRequestFieldNumber = 17004;

    public const int UpdateProfileRequestFieldNumber = 17005;

    public const int UpdateContactProfileRequestFieldNumber = 17006;

    public const int AddEmailRequestFieldNumber = 17007;

    public const int RemoveEmailRequestFieldNumber = 17008;

    public const int AddPhoneRequestFieldNumber = 17009;

    public const int RemovePhoneRequestFieldNumber = 17010;

    public const int ValidatePhoneRequestFieldNumber = 17011;

    public const int SetEmailAsDefaultRequestFieldNumber = 17012;

    public const int SetPhoneAsDefaultRequestFieldNumber = 17013;

    public const int ResendValidationEmailRequestFieldNumber = 17014;

    public const int ResendValidationSmsRequestFieldNumber = 17015;

    public const int SearchContactByLoginRequestFieldNumber = 18000;

    public const int SearchContactsRequestFieldNumber = 18001;

    public const int SearchPstnPhoneNumberRequestFieldNumber = 18002;

    public const int ExternalContactSyncRequestFieldNumber = 18501;

    public const int AddressBookContactSyncRequestFieldNumber = 18502;

    public const int ExternalNetworkShareRequestFieldNumber = 18503;

    public const int SendExternalAccessTokenRequestFieldNumber = 18504;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.BenchmarkRequest> BenchmarkRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ChangePasswordRequest> ChangePasswordRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityRequest> CheckMailAvailabilityRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RegisterUserRequest> RegisterUserRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ResetPasswordRequest> ResetPasswordRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ResendCreationMailRequest> ResendCreationMailRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadReferralProgramRequest> LoadReferralProgramRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadActivitiesRequest> LoadActivitiesRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GetBadgeCounterRequest> GetBadgeCounterRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ClearActivitiesRequest> ClearActivitiesRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AcceptContactSubscriptionRequest> AcceptContactSubscriptionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ChangeContactGroupRequest> ChangeContactGroupRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DeclineContactSubscriptionRequest> DeclineContactSubscriptionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadContactsRequest> LoadContactsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RemoveContactSubscriptionRequest> RemoveContactSubscriptionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SendDalsavikInvitationRequest> SendDalsavikInvitationRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionRequest> ContactSubscriptionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SendChatMessageRequest> SendChatMessageRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SendSocialNetworkInvitationsRequest> SendSocialNetworkInvitationsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadSocialNetworkInvitationsRequest> LoadSocialNetworkInvitationsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GetLinkedAccountRequest> GetLinkedAccountRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LinkSocialNetworkAccountRequest> LinkSocialNetworkAccountRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GetSocialNetworkLinkRequest> GetSocialNetworkLinkRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RemoveSocialNetworkLinkRequest> RemoveSocialNetworkLinkRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SetSocialNetworkAccessTokenRequest> SetSocialNetworkAccessTokenRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GetSocialNetworkAccessTokenRequest> GetSocialNetworkAccessTokenRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SendMailInvitationsRequest> SendMailInvitationsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SendSmsInvitationsRequest> SendSmsInvitationsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RemoveExternalContactSubscriptionRequest> RemoveExternalContactSubscriptionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateConferenceRequest> CreateConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.JoinConferenceRequest> JoinConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LeaveConferenceRequest> LeaveConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DeclineInvitationRequest> DeclineInvitationRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LaterInvitationRequest> LaterInvitationRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InviteUserRequest> InviteUserRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.InviteWhisperRequest> InviteWhisperRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AcceptWhisperRequest> AcceptWhisperRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DeclineWhisperRequest> DeclineWhisperRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LeaveWhisperRequest> LeaveWhisperRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RejoinConferenceRequest> RejoinConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RecallUserRequest> RecallUserRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateMeetNowConferenceRequest> CreateMeetNowConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ScheduleConferenceRequest> ScheduleConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateGuestAccessConferenceRequest> CreateGuestAccessConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceRequest> CreateDemoConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest> JoinDemoConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LeaveDemoConferenceRequest> LeaveDemoConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceOffersRequest> CreateDemoConferenceOffersRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateConferenceFromMeetRequest> CreateConferenceFromMeetRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CancelScheduledConferenceRequest> CancelScheduledConferenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersRequest> CreateConferenceOffersRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateConferenceAnswerRequest> CreateConferenceAnswerRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersV2Request> CreateConferenceOffersV2Request;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateConferenceAnswerV2Request> CreateConferenceAnswerV2Request;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DecreaseConferenceQualityRequest> DecreaseConferenceQualityRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UpdateConferenceQualityRequest> UpdateConferenceQualityRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadContactEventsRequest> LoadContactEventsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ClearEventsRequest> ClearEventsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadEventsRequest> LoadEventsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ReadEventsRequest> ReadEventsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadFavoritesRequest> LoadFavoritesRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadMeetingsRequest> LoadMeetingsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadMeetingDetailsRequest> LoadMeetingDetailsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CreateMeetingRequest> CreateMeetingRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.GetMeetingRequest> GetMeetingRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ReadMeetingRequest> ReadMeetingRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadGroupsRequest> LoadGroupsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AddGroupRequest> AddGroupRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ModifyGroupRequest> ModifyGroupRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RemoveGroupRequest> RemoveGroupRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoginRequest> LoginRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.CheckVersionRequest> CheckVersionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.EnterBackgroundSessionRequest> EnterBackgroundSessionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ExitBackgroundSessionRequest> ExitBackgroundSessionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RefreshBackgroundSessionRequest> RefreshBackgroundSessionRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ExternalLoginRequest> ExternalLoginRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoginWithTokenRequest> LoginWithTokenRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LogoutRequest> LogoutRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.DisconnectRequest> DisconnectRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadProfileRequest> LoadProfileRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadAvatarRequest> LoadAvatarRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.LoadOwnProfileRequest> LoadOwnProfileRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UpdateAvatarRequest> UpdateAvatarRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UpdatePresenceRequest> UpdatePresenceRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UpdateProfileRequest> UpdateProfileRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.UpdateContactProfileRequest> UpdateContactProfileRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AddEmailRequest> AddEmailRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RemoveEmailRequest> RemoveEmailRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AddPhoneRequest> AddPhoneRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.RemovePhoneRequest> RemovePhoneRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ValidatePhoneRequest> ValidatePhoneRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SetEmailAsDefaultRequest> SetEmailAsDefaultRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SetPhoneAsDefaultRequest> SetPhoneAsDefaultRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ResendValidationEmailRequest> ResendValidationEmailRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ResendValidationSmsRequest> ResendValidationSmsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SearchContactByLoginRequest> SearchContactByLoginRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SearchContactsRequest> SearchContactsRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SearchPstnPhoneNumberRequest> SearchPstnPhoneNumberRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ExternalContactSyncRequest> ExternalContactSyncRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.AddressBookContactSyncRequest> AddressBookContactSyncRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.ExternalNetworkShareRequest> ExternalNetworkShareRequest;
    internal static pb::GeneratedExtensionBase<global::Dalsavik.Protobuf.Protocol.SendExternalAccessTokenRequest> SendExternalAccessTokenRequest;
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_ChangePasswordRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ChangePasswordRequest, global::Dalsavik.Protobuf.Protocol.ChangePasswordRequest.Builder> internal__static_ChangePasswordRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CheckMailAvailabilityRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityRequest, global::Dalsavik.Protobuf.Protocol.CheckMailAvailabilityRequest.Builder> internal__static_CheckMailAvailabilityRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RegisterUserRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RegisterUserRequest, global::Dalsavik.Protobuf.Protocol.RegisterUserRequest.Builder> internal__static_RegisterUserRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ResetPasswordRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ResetPasswordRequest, global::Dalsavik.Protobuf.Protocol.ResetPasswordRequest.Builder> internal__static_ResetPasswordRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ResendCreationMailRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ResendCreationMailRequest, global::Dalsavik.Protobuf.Protocol.ResendCreationMailRequest.Builder> internal__static_ResendCreationMailRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LinkSocialNetworkAccountRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LinkSocialNetworkAccountRequest, global::Dalsavik.Protobuf.Protocol.LinkSocialNetworkAccountRequest.Builder> internal__static_LinkSocialNetworkAccountRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GetSocialNetworkLinkRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GetSocialNetworkLinkRequest, global::Dalsavik.Protobuf.Protocol.GetSocialNetworkLinkRequest.Builder> internal__static_GetSocialNetworkLinkRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RemoveSocialNetworkLinkRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RemoveSocialNetworkLinkRequest, global::Dalsavik.Protobuf.Protocol.RemoveSocialNetworkLinkRequest.Builder> internal__static_RemoveSocialNetworkLinkRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadReferralProgramRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadReferralProgramRequest, global::Dalsavik.Protobuf.Protocol.LoadReferralProgramRequest.Builder> internal__static_LoadReferralProgramRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadActivitiesRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadActivitiesRequest, global::Dalsavik.Protobuf.Protocol.LoadActivitiesRequest.Builder> internal__static_LoadActivitiesRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GetBadgeCounterRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GetBadgeCounterRequest, global::Dalsavik.Protobuf.Protocol.GetBadgeCounterRequest.Builder> internal__static_GetBadgeCounterRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ClearActivitiesRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ClearActivitiesRequest, global::Dalsavik.Protobuf.Protocol.ClearActivitiesRequest.Builder> internal__static_ClearActivitiesRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AcceptContactSubscriptionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AcceptContactSubscriptionRequest, global::Dalsavik.Protobuf.Protocol.AcceptContactSubscriptionRequest.Builder> internal__static_AcceptContactSubscriptionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ContactSubscriptionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ContactSubscriptionRequest, global::Dalsavik.Protobuf.Protocol.ContactSubscriptionRequest.Builder> internal__static_ContactSubscriptionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SendDalsavikInvitationRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SendDalsavikInvitationRequest, global::Dalsavik.Protobuf.Protocol.SendDalsavikInvitationRequest.Builder> internal__static_SendDalsavikInvitationRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SendMailInvitationsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SendMailInvitationsRequest, global::Dalsavik.Protobuf.Protocol.SendMailInvitationsRequest.Builder> internal__static_SendMailInvitationsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SendSmsInvitationsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SendSmsInvitationsRequest, global::Dalsavik.Protobuf.Protocol.SendSmsInvitationsRequest.Builder> internal__static_SendSmsInvitationsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DeclineContactSubscriptionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DeclineContactSubscriptionRequest, global::Dalsavik.Protobuf.Protocol.DeclineContactSubscriptionRequest.Builder> internal__static_DeclineContactSubscriptionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RemoveContactSubscriptionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RemoveContactSubscriptionRequest, global::Dalsavik.Protobuf.Protocol.RemoveContactSubscriptionRequest.Builder> internal__static_RemoveContactSubscriptionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RemoveExternalContactSubscriptionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RemoveExternalContactSubscriptionRequest, global::Dalsavik.Protobuf.Protocol.RemoveExternalContactSubscriptionRequest.Builder> internal__static_RemoveExternalContactSubscriptionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadContactsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadContactsRequest, global::Dalsavik.Protobuf.Protocol.LoadContactsRequest.Builder> internal__static_LoadContactsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ChangeContactGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ChangeContactGroupRequest, global::Dalsavik.Protobuf.Protocol.ChangeContactGroupRequest.Builder> internal__static_ChangeContactGroupRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SendChatMessageRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SendChatMessageRequest, global::Dalsavik.Protobuf.Protocol.SendChatMessageRequest.Builder> internal__static_SendChatMessageRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SendSocialNetworkInvitationsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SendSocialNetworkInvitationsRequest, global::Dalsavik.Protobuf.Protocol.SendSocialNetworkInvitationsRequest.Builder> internal__static_SendSocialNetworkInvitationsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadSocialNetworkInvitationsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadSocialNetworkInvitationsRequest, global::Dalsavik.Protobuf.Protocol.LoadSocialNetworkInvitationsRequest.Builder> internal__static_LoadSocialNetworkInvitationsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GetLinkedAccountRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GetLinkedAccountRequest, global::Dalsavik.Protobuf.Protocol.GetLinkedAccountRequest.Builder> internal__static_GetLinkedAccountRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SetSocialNetworkAccessTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SetSocialNetworkAccessTokenRequest, global::Dalsavik.Protobuf.Protocol.SetSocialNetworkAccessTokenRequest.Builder> internal__static_SetSocialNetworkAccessTokenRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GetSocialNetworkAccessTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GetSocialNetworkAccessTokenRequest, global::Dalsavik.Protobuf.Protocol.GetSocialNetworkAccessTokenRequest.Builder> internal__static_GetSocialNetworkAccessTokenRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceRequest, global::Dalsavik.Protobuf.Protocol.CreateConferenceRequest.Builder> internal__static_CreateConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateGuestAccessConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateGuestAccessConferenceRequest, global::Dalsavik.Protobuf.Protocol.CreateGuestAccessConferenceRequest.Builder> internal__static_CreateGuestAccessConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateMeetNowConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateMeetNowConferenceRequest, global::Dalsavik.Protobuf.Protocol.CreateMeetNowConferenceRequest.Builder> internal__static_CreateMeetNowConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ScheduleConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ScheduleConferenceRequest, global::Dalsavik.Protobuf.Protocol.ScheduleConferenceRequest.Builder> internal__static_ScheduleConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_JoinConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.JoinConferenceRequest, global::Dalsavik.Protobuf.Protocol.JoinConferenceRequest.Builder> internal__static_JoinConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_JoinConferenceRequest_Offer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.JoinConferenceRequest.Types.Offer, global::Dalsavik.Protobuf.Protocol.JoinConferenceRequest.Types.Offer.Builder> internal__static_JoinConferenceRequest_Offer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RejoinConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RejoinConferenceRequest, global::Dalsavik.Protobuf.Protocol.RejoinConferenceRequest.Builder> internal__static_RejoinConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LeaveConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LeaveConferenceRequest, global::Dalsavik.Protobuf.Protocol.LeaveConferenceRequest.Builder> internal__static_LeaveConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DeclineInvitationRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DeclineInvitationRequest, global::Dalsavik.Protobuf.Protocol.DeclineInvitationRequest.Builder> internal__static_DeclineInvitationRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LaterInvitationRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LaterInvitationRequest, global::Dalsavik.Protobuf.Protocol.LaterInvitationRequest.Builder> internal__static_LaterInvitationRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_InviteUserRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InviteUserRequest, global::Dalsavik.Protobuf.Protocol.InviteUserRequest.Builder> internal__static_InviteUserRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RecallUserRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RecallUserRequest, global::Dalsavik.Protobuf.Protocol.RecallUserRequest.Builder> internal__static_RecallUserRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_InviteWhisperRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.InviteWhisperRequest, global::Dalsavik.Protobuf.Protocol.InviteWhisperRequest.Builder> internal__static_InviteWhisperRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AcceptWhisperRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AcceptWhisperRequest, global::Dalsavik.Protobuf.Protocol.AcceptWhisperRequest.Builder> internal__static_AcceptWhisperRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DeclineWhisperRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DeclineWhisperRequest, global::Dalsavik.Protobuf.Protocol.DeclineWhisperRequest.Builder> internal__static_DeclineWhisperRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LeaveWhisperRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LeaveWhisperRequest, global::Dalsavik.Protobuf.Protocol.LeaveWhisperRequest.Builder> internal__static_LeaveWhisperRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateDemoConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceRequest, global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceRequest.Builder> internal__static_CreateDemoConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_JoinDemoConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest, global::Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest.Builder> internal__static_JoinDemoConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_JoinDemoConferenceRequest_Offer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest.Types.Offer, global::Dalsavik.Protobuf.Protocol.JoinDemoConferenceRequest.Types.Offer.Builder> internal__static_JoinDemoConferenceRequest_Offer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LeaveDemoConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LeaveDemoConferenceRequest, global::Dalsavik.Protobuf.Protocol.LeaveDemoConferenceRequest.Builder> internal__static_LeaveDemoConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateDemoConferenceOffersRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceOffersRequest, global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceOffersRequest.Builder> internal__static_CreateDemoConferenceOffersRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateDemoConferenceOffersRequest_Offer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceOffersRequest.Types.Offer, global::Dalsavik.Protobuf.Protocol.CreateDemoConferenceOffersRequest.Types.Offer.Builder> internal__static_CreateDemoConferenceOffersRequest_Offer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceOffersRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersRequest, global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersRequest.Builder> internal__static_CreateConferenceOffersRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceOffersRequest_Offer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersRequest.Types.Offer, global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersRequest.Types.Offer.Builder> internal__static_CreateConferenceOffersRequest_Offer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceOffersV2Request__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersV2Request, global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersV2Request.Builder> internal__static_CreateConferenceOffersV2Request__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceOffersV2Request_Offer__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersV2Request.Types.Offer, global::Dalsavik.Protobuf.Protocol.CreateConferenceOffersV2Request.Types.Offer.Builder> internal__static_CreateConferenceOffersV2Request_Offer__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceAnswerRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceAnswerRequest, global::Dalsavik.Protobuf.Protocol.CreateConferenceAnswerRequest.Builder> internal__static_CreateConferenceAnswerRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceAnswerV2Request__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceAnswerV2Request, global::Dalsavik.Protobuf.Protocol.CreateConferenceAnswerV2Request.Builder> internal__static_CreateConferenceAnswerV2Request__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DecreaseConferenceQualityRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DecreaseConferenceQualityRequest, global::Dalsavik.Protobuf.Protocol.DecreaseConferenceQualityRequest.Builder> internal__static_DecreaseConferenceQualityRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UpdateConferenceQualityRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UpdateConferenceQualityRequest, global::Dalsavik.Protobuf.Protocol.UpdateConferenceQualityRequest.Builder> internal__static_UpdateConferenceQualityRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateConferenceFromMeetRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateConferenceFromMeetRequest, global::Dalsavik.Protobuf.Protocol.CreateConferenceFromMeetRequest.Builder> internal__static_CreateConferenceFromMeetRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CancelScheduledConferenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CancelScheduledConferenceRequest, global::Dalsavik.Protobuf.Protocol.CancelScheduledConferenceRequest.Builder> internal__static_CancelScheduledConferenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadContactEventsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadContactEventsRequest, global::Dalsavik.Protobuf.Protocol.LoadContactEventsRequest.Builder> internal__static_LoadContactEventsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadEventsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadEventsRequest, global::Dalsavik.Protobuf.Protocol.LoadEventsRequest.Builder> internal__static_LoadEventsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadMeetingsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadMeetingsRequest, global::Dalsavik.Protobuf.Protocol.LoadMeetingsRequest.Builder> internal__static_LoadMeetingsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadMeetingDetailsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadMeetingDetailsRequest, global::Dalsavik.Protobuf.Protocol.LoadMeetingDetailsRequest.Builder> internal__static_LoadMeetingDetailsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CreateMeetingRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CreateMeetingRequest, global::Dalsavik.Protobuf.Protocol.CreateMeetingRequest.Builder> internal__static_CreateMeetingRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_GetMeetingRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.GetMeetingRequest, global::Dalsavik.Protobuf.Protocol.GetMeetingRequest.Builder> internal__static_GetMeetingRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ReadMeetingRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ReadMeetingRequest, global::Dalsavik.Protobuf.Protocol.ReadMeetingRequest.Builder> internal__static_ReadMeetingRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ReadEventsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ReadEventsRequest, global::Dalsavik.Protobuf.Protocol.ReadEventsRequest.Builder> internal__static_ReadEventsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ClearEventsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ClearEventsRequest, global::Dalsavik.Protobuf.Protocol.ClearEventsRequest.Builder> internal__static_ClearEventsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadFavoritesRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadFavoritesRequest, global::Dalsavik.Protobuf.Protocol.LoadFavoritesRequest.Builder> internal__static_LoadFavoritesRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadGroupsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadGroupsRequest, global::Dalsavik.Protobuf.Protocol.LoadGroupsRequest.Builder> internal__static_LoadGroupsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AddGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AddGroupRequest, global::Dalsavik.Protobuf.Protocol.AddGroupRequest.Builder> internal__static_AddGroupRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ModifyGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ModifyGroupRequest, global::Dalsavik.Protobuf.Protocol.ModifyGroupRequest.Builder> internal__static_ModifyGroupRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RemoveGroupRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RemoveGroupRequest, global::Dalsavik.Protobuf.Protocol.RemoveGroupRequest.Builder> internal__static_RemoveGroupRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoginRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoginRequest, global::Dalsavik.Protobuf.Protocol.LoginRequest.Builder> internal__static_LoginRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoginWithTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoginWithTokenRequest, global::Dalsavik.Protobuf.Protocol.LoginWithTokenRequest.Builder> internal__static_LoginWithTokenRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ExternalLoginRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalLoginRequest, global::Dalsavik.Protobuf.Protocol.ExternalLoginRequest.Builder> internal__static_ExternalLoginRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_CheckVersionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.CheckVersionRequest, global::Dalsavik.Protobuf.Protocol.CheckVersionRequest.Builder> internal__static_CheckVersionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_EnterBackgroundSessionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.EnterBackgroundSessionRequest, global::Dalsavik.Protobuf.Protocol.EnterBackgroundSessionRequest.Builder> internal__static_EnterBackgroundSessionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ExitBackgroundSessionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExitBackgroundSessionRequest, global::Dalsavik.Protobuf.Protocol.ExitBackgroundSessionRequest.Builder> internal__static_ExitBackgroundSessionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RefreshBackgroundSessionRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RefreshBackgroundSessionRequest, global::Dalsavik.Protobuf.Protocol.RefreshBackgroundSessionRequest.Builder> internal__static_RefreshBackgroundSessionRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LogoutRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LogoutRequest, global::Dalsavik.Protobuf.Protocol.LogoutRequest.Builder> internal__static_LogoutRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_DisconnectRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.DisconnectRequest, global::Dalsavik.Protobuf.Protocol.DisconnectRequest.Builder> internal__static_DisconnectRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ExternalContactSyncRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalContactSyncRequest, global::Dalsavik.Protobuf.Protocol.ExternalContactSyncRequest.Builder> internal__static_ExternalContactSyncRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ExternalNetworkShareRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ExternalNetworkShareRequest, global::Dalsavik.Protobuf.Protocol.ExternalNetworkShareRequest.Builder> internal__static_ExternalNetworkShareRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AddressBookContactSyncRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AddressBookContactSyncRequest, global::Dalsavik.Protobuf.Protocol.AddressBookContactSyncRequest.Builder> internal__static_AddressBookContactSyncRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SendExternalAccessTokenRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SendExternalAccessTokenRequest, global::Dalsavik.Protobuf.Protocol.SendExternalAccessTokenRequest.Builder> internal__static_SendExternalAccessTokenRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UpdatePresenceRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UpdatePresenceRequest, global::Dalsavik.Protobuf.Protocol.UpdatePresenceRequest.Builder> internal__static_UpdatePresenceRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UpdateProfileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UpdateProfileRequest, global::Dalsavik.Protobuf.Protocol.UpdateProfileRequest.Builder> internal__static_UpdateProfileRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UpdateContactProfileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UpdateContactProfileRequest, global::Dalsavik.Protobuf.Protocol.UpdateContactProfileRequest.Builder> internal__static_UpdateContactProfileRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadProfileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadProfileRequest, global::Dalsavik.Protobuf.Protocol.LoadProfileRequest.Builder> internal__static_LoadProfileRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadOwnProfileRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadOwnProfileRequest, global::Dalsavik.Protobuf.Protocol.LoadOwnProfileRequest.Builder> internal__static_LoadOwnProfileRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_LoadAvatarRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.LoadAvatarRequest, global::Dalsavik.Protobuf.Protocol.LoadAvatarRequest.Builder> internal__static_LoadAvatarRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_UpdateAvatarRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.UpdateAvatarRequest, global::Dalsavik.Protobuf.Protocol.UpdateAvatarRequest.Builder> internal__static_UpdateAvatarRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AddEmailRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AddEmailRequest, global::Dalsavik.Protobuf.Protocol.AddEmailRequest.Builder> internal__static_AddEmailRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RemoveEmailRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RemoveEmailRequest, global::Dalsavik.Protobuf.Protocol.RemoveEmailRequest.Builder> internal__static_RemoveEmailRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SetEmailAsDefaultRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SetEmailAsDefaultRequest, global::Dalsavik.Protobuf.Protocol.SetEmailAsDefaultRequest.Builder> internal__static_SetEmailAsDefaultRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ResendValidationEmailRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ResendValidationEmailRequest, global::Dalsavik.Protobuf.Protocol.ResendValidationEmailRequest.Builder> internal__static_ResendValidationEmailRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_AddPhoneRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.AddPhoneRequest, global::Dalsavik.Protobuf.Protocol.AddPhoneRequest.Builder> internal__static_AddPhoneRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_RemovePhoneRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.RemovePhoneRequest, global::Dalsavik.Protobuf.Protocol.RemovePhoneRequest.Builder> internal__static_RemovePhoneRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SetPhoneAsDefaultRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SetPhoneAsDefaultRequest, global::Dalsavik.Protobuf.Protocol.SetPhoneAsDefaultRequest.Builder> internal__static_SetPhoneAsDefaultRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ResendValidationSmsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ResendValidationSmsRequest, global::Dalsavik.Protobuf.Protocol.ResendValidationSmsRequest.Builder> internal__static_ResendValidationSmsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_ValidatePhoneRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.ValidatePhoneRequest, global::Dalsavik.Protobuf.Protocol.ValidatePhoneRequest.Builder> internal__static_ValidatePhoneRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SearchContactByLoginRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SearchContactByLoginRequest, global::Dalsavik.Protobuf.Protocol.SearchContactByLoginRequest.Builder> internal__static_SearchContactByLoginRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SearchContactsRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SearchContactsRequest, global::Dalsavik.Protobuf.Protocol.SearchContactsRequest.Builder> internal__static_SearchContactsRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SearchPstnPhoneNumberRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.SearchPstnPhoneNumberRequest, global::Dalsavik.Protobuf.Protocol.SearchPstnPhoneNumberRequest.Builder> internal__static_SearchPstnPhoneNumberRequest__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BenchmarkRequest__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Dalsavik.Protobuf.Protocol.BenchmarkRequest, global::Dalsavik.Protobuf.Protocol.BenchmarkRequest.Builder> internal__static_BenchmarkRequest__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;
    private static pbd::FileDescriptor.InternalDescriptorAssigner descriptorAssigner;
    #endregion
  }
}

#pragma warning restore 1591, 0612
