using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Globalization;
using Dalsavik.Protobuf.Extensions;
using Dalsavik.Protobuf.Helpers;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model {
    /// <summary>
    /// Every public method builds one protocol message and wraps it through ToRequest, so all
    /// requests share one process-wide id counter. The class holds no other state, and the
    /// per-message fields come only from the arguments and the local machine's time zone and
    /// culture.
    /// </summary>
    static class RequestBuilder {
        /// <summary>
        /// Next message id field. 
        /// Between 0 and MAXINT.
        /// </summary>
        private static int s_nextId;

        /// <summary>
        /// Creates a login request.
        /// </summary>
        /// <param name="username">User username</param>
        /// <param name="password">User password in hashed bytes format</param>
        /// <param name="deviceId">Device identifier</param>
        /// <returns>Request</returns>
        public static Request Login(string username, byte[] password, string deviceId) {
            // The time zone and locale come from the local machine when the request is built, not
            // from the user's profile. The device type is always WINDOWS.
            LoginRequest message = LoginRequest.CreateBuilder()
                .SetLogin(username)
                .SetPassword(ByteString.CopyFrom(password))
                .SetTimezone(TimeZoneInfo.Local.ToTimeZone())
                .SetLocale(CultureInfo.CurrentCulture.ToDalsavikLocale())
                .SetDeviceIdentifier(deviceId)
                .SetDeviceType(LoginRequest.Types.DeviceType.WINDOWS)
                .Build();
            return ToRequest(DalsavikRequest.LoginRequest, message);
        }

        /// <summary>
        /// Creates a logout request
        /// </summary>
        /// <returns>Request</returns>
        public static Request Logout() {
            LogoutRequest message = LogoutRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LogoutRequest, message);
        }

        /// <summary>
        /// Creates a disconnect request
        /// </summary>
        /// <returns>Request</returns>
        public static Request Disconnect() {
            DisconnectRequest message = DisconnectRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.DisconnectRequest, message);
        }

        /// <summary>
        /// Creates a login with token request.
        /// </summary>
        /// <param name="token">User token</param>
        /// <param name="deviceId">Device identifier</param>
        /// <returns>Request</returns>
        public static Request LoginWithToken(ByteString token, string deviceId) {
            LoginWithTokenRequest message = LoginWithTokenRequest.CreateBuilder()
                .SetToken(token)
                .SetTimezone(TimeZoneInfo.Local.ToTimeZone())
                .SetLocale(CultureInfo.CurrentCulture.ToDalsavikLocale())
                .SetDeviceIdentifier(deviceId)
                .SetDeviceType(DeviceType.WINDOWS)
                .Build();
            return ToRequest(DalsavikRequest.LoginWithTokenRequest, message);
        }

        /// <summary>
        /// Creates a external login request.
        /// </summary>
        /// <param name="network">External network type</param>
        /// <param name="deviceId">Device identifier</param>
        /// <returns>Request</returns>
        public static Request ExternalLogin(ExternalNetwork network, string deviceId) {
            ExternalLoginRequest message = ExternalLoginRequest.CreateBuilder()
                .SetExternalNetwork(network)
                .SetTimezone(TimeZoneInfo.Local.ToTimeZone())
                .SetLocale(CultureInfo.CurrentCulture.ToDalsavikLocale())
                .SetDeviceIdentifier(deviceId)
                .SetDeviceType(DeviceType.WINDOWS)
                .Build();
            return ToRequest(DalsavikRequest.ExternalLoginRequest, message);
        }

        /// <summary>
        /// Creates a update presence request.
        /// </summary>
        /// <param name="presence">The new presence of the user</param>
        /// <returns>Request</returns>
        public static Request UpdatePresence(PresenceStatus presence) {
            // The timestamp is the client clock in milliseconds at build time, not at send time.
            UpdatePresenceRequest message = UpdatePresenceRequest.CreateBuilder()
                .SetPresenceStatus(presence)
                .SetTimestamp(DateHelper.CurrentTimeInMillis)
                .Build();
            return ToRequest(DalsavikRequest.UpdatePresenceRequest, message);
        }

        /// <summary>
        /// Creates a load contacts request.
        /// </summary>
        /// <returns>Request</returns>
        public static Request LoadContacts() {
            LoadContactsRequest message = LoadContactsRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadContactsRequest, message);
        }

        /// <summary>
        /// Creates a load groups request.
        /// </summary>
        /// <returns>Request</returns>
        public static Request LoadGroups() {
            LoadGroupsRequest message = LoadGroupsRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadGroupsRequest, message);
        }

        /// <summary>
        /// Creates a load own profile request.
        /// </summary>
        /// <returns>Request</returns>
        public static Request LoadOwnProfile() {
            LoadOwnProfileRequest message = LoadOwnProfileRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadOwnProfileRequest, message);
        }

        /// <summary>
        /// Creates a load profile request.
        /// </summary>
        /// <param name="userIds">User identifiers</param>
        /// <returns>Request</returns>
        public static Request LoadProfile(IEnumerable<ByteString> userIds) {
            LoadProfileRequest.Builder builder = LoadProfileRequest.CreateBuilder();
            // A null list is skipped so the message is still sent, just with no contact ids.
            if(userIds != null) {
                builder.AddRangeContactIds(userIds);
            }
            return ToRequest(DalsavikRequest.LoadProfileRequest, builder.Build());
        }

        /// <summary>
        /// Creates an update profile request.
        /// </summary>
        /// <param name="nickname">New nickname</param>
        /// <param name="firstname">New firstname</param>
        /// <param name="lastname">New lastname</param>
        /// <param name="status">New user status</param>
        /// <param name="photoId">New user avatar id</param>
        /// <param name="country">The new country</param>
        /// <param name="city">The new city</param>
        /// <param name="company">The new company</param>
        /// <param name="jobTitle">The new job title</param>
        /// <returns>Request</returns>
        public static Request UpdateProfile(string nickname, string firstname, string lastname, string status, ByteString photoId, string country, string city, string company, string jobTitle) {
            UpdateProfileRequest message = UpdateProfileRequest.CreateBuilder()
                .SetProfile(Profile.CreateBuilder()
                    .SetNickname(nickname)
                    .SetFirstname(firstname)
                    .SetLastname(lastname)
                    .SetStatus(status)
                    .SetPhotoId(photoId)
                    .SetCountry(country)
                    .SetCity(city)
                    .SetCompany(company)
                    .SetJobTitle(jobTitle)
                .Build())
            .Build();
            return ToRequest(DalsavikRequest.UpdateProfileRequest, message);
        }

        /// <summary>
        /// Creates an update contact profile request.
        /// </summary>
        /// <param name="userId">User identifier</param>
        /// <param name="nickname">New nickname</param>
        /// <param name="country">The new country</param>
        /// <param name="city">The new city</param>
        /// <param name="company">The new company</param>
        /// <param name="jobTitle">The new job title</param>
        /// <returns>Request</returns>
        public static Request UpdateContactProfile(ByteString userId, string nickname, string country, string city, string company, string jobTitle) {
            UpdateContactProfileRequest message = UpdateContactProfileRequest.CreateBuilder()
                .SetContactId(userId)
                .SetProfile(Profile.CreateBuilder()
                    .SetNickname(nickname)
                    .SetCountry(country)
                    .SetCity(city)
                    .SetCompany(company)
                    .SetJobTitle(jobTitle)
                .Build())
            .Build();
            return ToRequest(DalsavikRequest.UpdateContactProfileRequest, message);
        }

        /// <summary>
        /// Creates a load avatar request.
        /// </summary>
        /// <param name="photoId">Photo identifier</param>
        /// <returns>Request</returns>
        public static Request LoadAvatar(ByteString photoId) {
            LoadAvatarRequest message = LoadAvatarRequest.CreateBuilder()
                .SetPhotoId(photoId)
                .Build();
            return ToRequest(DalsavikRequest.LoadAvatarRequest, message);
        }

        /// <summary>
        /// Creates a load activities request.
        /// </summary>
        /// <returns>Request</returns>
        public static Request LoadActivities() {
            LoadActivitiesRequest message = LoadActivitiesRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadActivitiesRequest, message);
        }

        /// <summary>
        /// Creates a clear activities request.
        /// </summary>
        /// <param name="timestamp">Timestamp</param>
        /// <returns>Request</returns>
        public static Request ClearActivities(long timestamp) {
            ClearActivitiesRequest message = ClearActivitiesRequest.CreateBuilder()
                .SetTimestamp(timestamp)
                .Build();
            return ToRequest(DalsavikRequest.ClearActivitiesRequest, message);
        }

        /// <summary>
        /// Creates a get badge counter request.
        /// </summary>
        /// <param name="types">Badge counter types</param>
        /// <returns>Request</returns>
        public static Request GetBadgeCounter(IEnumerable<BadgeCounterType> types) {
            GetBadgeCounterRequest message = GetBadgeCounterRequest.CreateBuilder()
                .AddRangeBadgeCounterTypes(types)
                .Build();
            return ToRequest(DalsavikRequest.GetBadgeCounterRequest, message);
        }

        /// <summary>
        /// Creates a load referral program request.
        /// </summary>
        /// <returns>Request</returns>
        public static Request LoadReferralProgram() {
            LoadReferralProgramRequest message = LoadReferralProgramRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadReferralProgramRequest, message);
        }

        /// <summary>
        /// Creates a get social netowrk link account request.
        /// </summary>
        /// <param name="snType">Social network type</param>
        /// <returns>Request</returns>
        public static Request GetSocialNetworkLinkAccount(string snType) {
            GetSocialNetworkLinkRequest message = GetSocialNetworkLinkRequest.CreateBuilder()
                .SetSocialNetworkCode(snType)
                .Build();
            return ToRequest(DalsavikRequest.GetSocialNetworkLinkRequest, message);
        }

        /// <summary>
        /// Creates a remove social network link account request.
        /// </summary>
        /// <param name="snType">The social network type</param>
        /// <returns>Request</returns>
        public static Request RemoveSocialNeworkLinkAccount(string snType) {
            RemoveSocialNetworkLinkRequest message = RemoveSocialNetworkLinkRequest.CreateBuilder()
                .SetSocialNetworkCode(snType)
                .Build();
            return ToRequest(DalsavikRequest.RemoveSocialNetworkLinkRequest, message);
        }

        /// <summary>
        /// Creates a get social network access token request.
        /// </summary>
        /// <param name="snType">Social network type</param>
        /// <returns>Request</returns>
        public static Request GetSocialNetworkAccountAccessTokenRequest(string snType) {
            GetSocialNetworkAccessTokenRequest message = GetSocialNetworkAccessTokenRequest.CreateBuilder()
                .SetSocialNetworkCode(snType)
                .Build();
            return ToRequest(DalsavikRequest.GetSocialNetworkAccessTokenRequest, message);
        }

        /// <summary>
        /// Creates a set social network access token request.
        /// </summary>
        /// <param name="snType">Social network type</param>
        /// <param name="accessToken">Social network access token</param>
        /// <returns>Request</returns>
        public static Request SetSocialNetworkAccountAccessTokenRequest(string snType, string accessToken) {
            SetSocialNetworkAccessTokenRequest message = SetSocialNetworkAccessTokenRequest.CreateBuilder()
                .SetSocialNetworkCode(snType)
                .SetSocialNetworkAccessToken(accessToken ?? string.Empty)
                .Build();
            return ToRequest(DalsavikRequest.SetSocialNetworkAccessTokenRequest, message);
        }

        /// <summary>
        /// Creates a load social network invitations request.
        /// </summary>
        /// <param name="socialNetworkType">Social network type</param>
        /// <returns>Request</returns>
        public static Request LoadSocialNetworkInvitations(string socialNetworkType) {
            LoadSocialNetworkInvitationsRequest message = LoadSocialNetworkInvitationsRequest.CreateBuilder()
                .SetSocialNetworkCode(socialNetworkType)
                .Build();
            return ToRequest(DalsavikRequest.LoadSocialNetworkInvitationsRequest, message);
        }

        /// <summary>
        /// Creates a send social network invitations request.
        /// </summary>
        /// <param name="socialNetworkType">Social network type (Twitter, Facebook, etc.)</param>
        /// <param name="invitationIds">Social network user id collection of users to be invited</param>
        /// <returns>Request</returns>
        public static Request SendSocialNetworkInvitations(string socialNetworkType, List<SocialNetworkInvitation> invitationIds) {
            // The timestamp is taken from the local clock at build time. The invitations are added
            // in the order they are given.
            SendSocialNetworkInvitationsRequest message = SendSocialNetworkInvitationsRequest.CreateBuilder()
                .SetSocialNetworkCode(socialNetworkType)
                .SetTimestamp(DateHelper.CurrentTimeInMillis)
                .AddRangeInvitations(invitationIds)
                .Build();
            return ToRequest(DalsavikRequest.SendSocialNetworkInvitationsRequest, message);
        }


        /// <summary>
        /// Creates a get linked social network accounts request.
        /// </summary>
        /// <param name="socialNetworkType">Social network type</param>
        /// <param name="accountIds">Social network account ids</param>
        /// <returns>Request</returns>
        public static Request GetLinkedSocialNetworkAccounts(string socialNetworkType, IEnumerable<string> accountIds) {
            GetLinkedAccountRequest message = GetLinkedAccountRequest.CreateBuilder()
                .SetSocialNetworkCode(socialNetworkType)
                .AddRangeSocialNetworkAccountIds(accountIds)
                .Build();
            return ToRequest(DalsavikRequest.GetLinkedAccountRequest, message);
        }

        /// <summary>
        /// Creates a link social network account request.
        /// </summary>
        /// <param name="snType">Social network type</param>
        /// <param name="snId">Social network account id</param>
        /// <returns>Request</returns>
        public static Request LinkSocialNetworkAccount(string snType, string snId) {
            LinkSocialNetworkAccountRequest message = LinkSocialNetworkAccountRequest.CreateBuilder()
                .SetSocialNetworkCode(snType)
                .SetSocialNetworkId(snId)
                .Build();
            return ToRequest(DalsavikRequest.LinkSocialNetworkAccountRequest, message);
        }

        /// <summary>
        /// Creates a create conference request.
        /// </summary>
        /// <param name="meetingId">The meeting ID</param>
        /// <returns>Request</returns>
        public static Request CreateConference(ByteString meetingId) {
            CreateConferenceRequest.Builder builder = CreateConferenceRequest.CreateBuilder();
            // The meeting id is optional. With null the field stays unset and the conference is
            // created without being tied to a meeting.
            if (meetingId != null) {
                builder.SetMeetingId(meetingId);
            }
            return ToRequest(DalsavikRequest.CreateConferenceRequest, builder.Build());
        }

        /// <summary>
        /// Creates a create MeetNow conference request.
        /// </summary>
        /// <param name="meetingId">The meeting ID</param>
        /// <param name="guests">The guests ID to invite</param>
        /// <param name="mails">The guest mails to invite</param>
        /// <returns>Request</returns>
        public static Request CreateMeetNowConference(ByteString meetingId, IEnumerable<ByteString> guests, IEnumerable<string> mails) {
            // Each optional input is added only when it is not null, so any of them may be left
            // out and the request is still built.
            CreateMeetNowConferenceRequest.Builder builder = CreateMeetNowConferenceRequest.CreateBuilder();
            if (meetingId != null) {
                builder.SetMeetingId(meetingId);
            }
            if (guests != null) {
                builder.AddRangeGuestIds(guests);
            }
            if(mails != null) {
                builder.AddRangeGuestMails(mails);
            }

            return ToRequest(DalsavikRequest.CreateMeetNowConferenceRequest, builder.Build());
        }

        /// <summary>
        /// Creates a request to force scheduled conference
        /// </summary>
        /// <param name="meetingId">The ID of the conference</param>
        /// <returns>Request</returns>
        public static Request ForceScheduledConference(string meetingId) {
            CreateConferenceFromMeetRequest message = CreateConferenceFromMeetRequest.CreateBuilder()
                .SetMeetId(meetingId)
                .Build();
            return ToRequest(DalsavikRequest.CreateConferenceFromMeetRequest, message);
        }

        /// <summary>
        /// Creates a request to cancel a scheduled conference
        /// </summary>
        /// <param name="meetingId">The ID of the conference</param>
        /// <returns>Request</returns>
        public static Request CancelScheduledConference(string meetingId) {
            CancelScheduledConferenceRequest message = CancelScheduledConferenceRequest.CreateBuilder()
                .SetMeetId(meetingId)
                .Build();
            return ToRequest(DalsavikRequest.CancelScheduledConferenceRequest, message);
        }

        /// <summary>
        /// Creates a join conference request.
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <param name="offer">The client offer</param>
        /// <returns>Request</returns>
        public static Request JoinConference(ByteString conferenceId, string securityToken, ByteString userId, JoinConferenceRequest.Types.Offer offer) {
            // The offer argument is never put into the message. Only the conference, token, user
            // and device type are sent.
            JoinConferenceRequest message = JoinConferenceRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetDeviceType(DeviceType.WINDOWS)
                .Build();
            return ToRequest(DalsavikRequest.JoinConferenceRequest, message);
        }

        /// <summary>
        /// Create a CreateConferenceOffersRequest request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user id</param>
        /// <param name="offers">The offer</param>
        /// <returns>Request</returns>
        public static Request CreateConferenceOffers(ByteString conferenceId, string securityToken, ByteString userId, IEnumerable<CreateConferenceOffersRequest.Types.Offer> offers) {
            CreateConferenceOffersRequest message = CreateConferenceOffersRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .AddRangeOffers(offers)
                .Build();
            return ToRequest(DalsavikRequest.CreateConferenceOffersRequest, message);
        }

        /// <summary>
        /// Create a CreateConferenceOffersRequestV2 request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user id</param>
        /// <param name="offers">The offer</param>
        /// <returns>Request</returns>
        public static Request CreateConferenceOffersV2(ByteString conferenceId, string securityToken, ByteString userId, IEnumerable<CreateConferenceOffersV2Request.Types.Offer> offers) {
            CreateConferenceOffersV2Request message = CreateConferenceOffersV2Request.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .AddRangeOffers(offers)
                .Build();
            return ToRequest(DalsavikRequest.CreateConferenceOffersV2Request, message);
        }

        /// <summary>
        /// Create a CreateDemoConferenceOffersRequest request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="userId">The user id</param>
        /// <param name="offers">The offer</param>
        /// <returns>Request</returns>
        public static Request CreateDemoConferenceOffers(ByteString conferenceId, ByteString userId, IEnumerable<CreateDemoConferenceOffersRequest.Types.Offer> offers) {
            CreateDemoConferenceOffersRequest message = CreateDemoConferenceOffersRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetUserId(userId)
                .AddRangeOffers(offers)
                .Build();
            return ToRequest(DalsavikRequest.CreateDemoConferenceOffersRequest, message);
        }

        /// <summary>
        /// Create a CreateConferenceAnwserRequest request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user id</param>
        /// <param name="toUserId">The targeted user id for the answer</param>
        /// <param name="answer">The answer</param>
        /// <param name="candidates">The candidates</param>
        /// <returns>Request</returns>
        public static Request CreateConferenceAnwser(ByteString conferenceId, string securityToken, ByteString userId, ByteString toUserId, ConferenceSessionDescription answer, IEnumerable<ConferenceSessionCandidate> candidates) {
            CreateConferenceAnswerRequest message = CreateConferenceAnswerRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetToPeerId(toUserId)
                .SetSessionDescription(answer)
                .AddRangeSessionCandidates(candidates)
                .Build();
            return ToRequest(DalsavikRequest.CreateConferenceAnswerRequest, message);
        }

        /// <summary>
        /// Create a CreateConferenceAnwserV2Request request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user id</param>
        /// <param name="toUserId">The targeted user id for the answer</param>
        /// <param name="answer">The answer</param>
        /// <param name="candidates">The candidates</param>
        /// <returns>Request</returns>
        public static Request CreateConferenceAnwserV2(ByteString conferenceId, string securityToken, ByteString userId, ByteString toUserId, ConferenceSessionDescription answer, IEnumerable<ConferenceSessionCandidate> candidates) {
            CreateConferenceAnswerV2Request message = CreateConferenceAnswerV2Request.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetToPeerId(toUserId)
                .SetSessionDescription(answer)
                .AddRangeSessionCandidates(candidates)
                .Build();
            return ToRequest(DalsavikRequest.CreateConferenceAnswerV2Request, message);
        }

        /// <summary>
        /// Create a invite user request
        /// </summary>
        /// <param name="key">The conf ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="guests">The guests to invite</param>
        /// <returns>Request</returns>
        public static Request InviteUsers(ByteString key, string securityToken, IEnumerable<ByteString> guests) {
            InviteUserRequest.Builder builder = InviteUserRequest.CreateBuilder()
                .SetConferenceId(key)
                .SetSecurityToken(securityToken);

            // With null guests the invite is still sent, but it lists no users.
            if (guests != null)
                builder.AddRangeGuestUsers(guests);

            return ToRequest(DalsavikRequest.InviteUserRequest, builder.Build());
        }

        /// <summary>
        /// Create a leave conference request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request LeaveConference(ByteString conferenceId, string securityToken, ByteString userId) {
            LeaveConferenceRequest message = LeaveConferenceRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .Build();
            return ToRequest(DalsavikRequest.LeaveConferenceRequest, message);
        }

        /// <summary>
        /// Create a laterInvitation request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request LaterInvitation(ByteString conferenceId, string securityToken, ByteString userId) {
            LaterInvitationRequest message = LaterInvitationRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .Build();
            return ToRequest(DalsavikRequest.LaterInvitationRequest, message);
        }

        /// <summary>
        /// Create a declineInvitation request
        /// </summary>
        /// <param name="conferenceId">The ID of the conference</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request DeclineInvitation(ByteString conferenceId, string securityToken, ByteString userId) {
            DeclineInvitationRequest message = DeclineInvitationRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .Build();
            return ToRequest(DalsavikRequest.DeclineInvitationRequest, message);
        }

        /// <summary>
        /// Create a invite whisper request
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <param name="guestId">The guest ID</param>
        /// <returns>Request</returns>
        public static Request InviteWhisper(ByteString conferenceId, string securityToken, ByteString userId, ByteString guestId) {
            InviteWhisperRequest message = InviteWhisperRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetGuestId(guestId)
                .Build();
            return ToRequest(DalsavikRequest.InviteWhisperRequest, message);
        }

        /// <summary>
        /// Create a recall request
        /// </summary>
        /// <param name="userIds">The user ID</param>
        /// <param name="confId">Conf ID</param>
        /// <param name="securityToken">Security token</param>
        /// <returns>Request</returns>
        public static Request Recall(IEnumerable<ByteString> userIds, ByteString confId, string securityToken) {
            RecallUserRequest message = RecallUserRequest.CreateBuilder()
                .AddRangeGuestUsers(userIds)
                .SetConferenceId(confId)
                .SetSecurityToken(securityToken)
                .Build();
            return ToRequest(DalsavikRequest.RecallUserRequest, message);
        }

        /// <summary>
        /// Create a request to mark a meeting as read
        /// </summary>
        /// <param name="meetingId">The meeting ID</param>
        /// <param name="timeStamp">The timestamp</param>
        /// <returns>Request</returns>
        public static Request ReedMeeting(ByteString meetingId, long timeStamp) {
            ReadMeetingRequest message = ReadMeetingRequest.CreateBuilder()
                .SetMeetingId(meetingId)
                .SetTimestamp(timeStamp)
                .Build();
            return ToRequest(DalsavikRequest.ReadMeetingRequest, message);
        }

        /// <summary>
        /// Create a request to schedule a conference
        /// </summary>
        /// <param name="meetId">The meet ID</param>
        /// <param name="meetingId">The meeting ID</param>
        /// <param name="userIds">The user ID</param>
        /// <param name="mails">The mails</param>
        /// <param name="title">The conference title</param>
        /// <param name="description">The conference description</param>
        /// <param name="startTime">The start timestamp</param>
        /// <param name="duration">The duration in second</param>
        /// <param name="schedule">The rrule schedule</param>
        /// <returns>The request</returns>
        public static Request ScheduleConference(string meetId, ByteString meetingId, IEnumerable<ByteString> userIds, IEnumerable<string> mails, string title, string description, long startTime, int duration, string schedule) {
            // The start time, duration (seconds per the doc) and local time zone are always set.
            // Every other field is set only when its argument is not null, so unset fields stay
            // absent from the message instead of being sent as empty strings.
            ScheduleConferenceRequest.Builder builder = ScheduleConferenceRequest.CreateBuilder()
                .SetStartAtTimestamp(startTime)
                .SetDuration(duration)
                .SetTimezoneId(TimeZoneInfo.Local.ToTimeZone());
            if (meetingId != null)
                builder.SetMeetingId(meetingId);
            if (title != null)
                builder.SetConferenceTitle(title);
            if (meetId != null)
                builder.SetMeetId(meetId);
            if (description != null)
                builder.SetConferenceDescription(description);
            if (schedule != null)
                builder.SetRecurrenceRule(schedule);

            if (userIds != null)
                builder.AddRangeGuestIds(userIds);

            if (mails != null)
                builder.AddRangeGuestMails(mails);
            ScheduleConferenceRequest message = builder.Build();
            return ToRequest(DalsavikRequest.ScheduleConferenceRequest, message);
        }

        /// <summary>
        /// Create a accept whisper request
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <param name="inviterId">The inviter ID</param>
        /// <returns>Request</returns>
        public static Request AcceptWhisper(ByteString conferenceId, string securityToken, ByteString userId, ByteString inviterId) {
            AcceptWhisperRequest message = AcceptWhisperRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetSenderId(inviterId)
                .Build();
            return ToRequest(DalsavikRequest.AcceptWhisperRequest, message);
        }

        /// <summary>
        /// Create a decline whisper request
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <param name="inviterId">The inviter ID</param>
        /// <returns>Request</returns>
        public static Request DeclineWhisper(ByteString conferenceId, string securityToken, ByteString userId, ByteString inviterId) {
            DeclineWhisperRequest message = DeclineWhisperRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetSenderId(inviterId)
                .Build();
            return ToRequest(DalsavikRequest.DeclineWhisperRequest, message);
        }

        /// <summary>
        /// Create a leave whisper request
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request LeaveWhisper(ByteString conferenceId, string securityToken, ByteString userId) {
            LeaveWhisperRequest message = LeaveWhisperRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .Build();
            return ToRequest(DalsavikRequest.LeaveWhisperRequest, message);
        }

        /// <summary>
        /// Create a request to create a demo conference
        /// </summary>
        /// <returns>Request</returns>
        public static Request CreateDemoConference() {
            // Device type and server negotiation are fixed here, so the demo conference request
            // takes no arguments.
            CreateDemoConferenceRequest message = CreateDemoConferenceRequest.CreateBuilder()
                .SetDeviceType(DeviceType.WINDOWS)
                .SetServerNegociation(true)
                .Build();
            return ToRequest(DalsavikRequest.CreateDemoConferenceRequest, message);
        }

        /// <summary>
        /// Create a request to join a demo conference
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request JoinDemoConference(ByteString conferenceId, ByteString userId) {
            JoinDemoConferenceRequest message = JoinDemoConferenceRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetUserId(userId)
                .SetDeviceType(DeviceType.WINDOWS)
                .Build();
            return ToRequest(DalsavikRequest.JoinDemoConferenceRequest, message);
        }

        /// <summary>
        /// Create a request to leave a demo conference
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request LeaveDemoConference(ByteString conferenceId, ByteString userId) {
            LeaveDemoConferenceRequest message = LeaveDemoConferenceRequest.CreateBuilder()
                .SetUserId(userId)
                .SetConferenceId(conferenceId)
                .Build();
            return ToRequest(DalsavikRequest.LeaveDemoConferenceRequest, message);
        }

        /// <summary>
        /// Create a request to update conference quality
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <param name="targetQuality">The targeted quality</param>
        /// <returns>Request</returns>
        public static Request UpdateConferenceQuality(ByteString conferenceId, string securityToken, ByteString userId, ConferenceQualityIndicator targetQuality) {
            UpdateConferenceQualityRequest message = UpdateConferenceQualityRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetTargetQualityIndicator(targetQuality)
                .Build();
            return ToRequest(DalsavikRequest.UpdateConferenceQualityRequest, message);
        }

        /// <summary>
        /// Create a request to decrease conference quality
        /// </summary>
        /// <param name="conferenceId">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <param name="userId">The user ID</param>
        /// <param name="quality">The current quality</param>
        /// <returns>The request</returns>
        public static Request DecreaseConferenceQuality(ByteString conferenceId, string securityToken, ByteString userId, ConferenceQualityIndicator quality) {
            DecreaseConferenceQualityRequest message = DecreaseConferenceQualityRequest.CreateBuilder()
                .SetConferenceId(conferenceId)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .SetCurrentQualityIndicator(quality)
                .Build();
            return ToRequest(DalsavikRequest.DecreaseConferenceQualityRequest, message);
        }

        /// <summary>
        /// Create a request to search for a contact
        /// </summary>
        /// <param name="mail">The mail to search</param>
        /// <returns>The request</returns>
        public static Request SearchByMail(string mail) {
            SearchContactByLoginRequest message = SearchContactByLoginRequest.CreateBuilder()
            .SetLogin(mail)
            .Build();
            return ToRequest(DalsavikRequest.SearchContactByLoginRequest, message);
        }

        /// <summary>
        /// Create a request to search for a contact
        /// </summary>
        /// <param name="fullname">The name to search</param>
        /// <returns>The request</returns>
        public static Request SearchContacts(string fullname) {
            SearchContactsRequest message = SearchContactsRequest.CreateBuilder()
            .SetFullname(fullname)
            .Build();
            return ToRequest(DalsavikRequest.SearchContactsRequest, message);
        }

        /// <summary>
        /// Create a request to load contacts events
        /// </summary>
        /// <returns>The request</returns>
        public static Request LoadContactEvents() {
            LoadContactEventsRequest message = LoadContactEventsRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadContactEventsRequest, message);
        }

        /// <summary>
        /// Create a request to get all events
        /// </summary>
        /// <param name="lastEventID">The event reference</param>
        /// <param name="timeStamp">The last timestamp</param>
        /// <param name="nbLoad">Number of events to get</param>
        /// <returns>The request</returns>
        public static Request LoadEvents(ByteString lastEventID = null, long timeStamp = 0, int nbLoad = 20) {
            // A missing reference becomes ByteString.Empty instead of leaving the field unset, so
            // the message always carries a last-event id. With the defaults, the request asks for
            // 20 events from timestamp 0 with an empty reference.
            if (lastEventID == null)
                lastEventID = ByteString.Empty;

            LoadEventsRequest message = LoadEventsRequest.CreateBuilder()
                .SetNbEvents(nbLoad)
                .SetLastEventId(lastEventID)
                .SetLastTimestamp(timeStamp)
            .Build();
            return ToRequest(DalsavikRequest.LoadEventsRequest, message);
        }

        /// <summary>
        /// Create a request to send a msg
        /// </summary>
        /// <param name="meetingID">The multi chat ID</param>
        /// <param name="msg">The msg</param>
        /// <returns>Request</returns>
        public static Request SendChatMessage(ByteString meetingID, string msg) {
            SendChatMessageRequest message = SendChatMessageRequest.CreateBuilder()
                .SetMessage(msg)
                .SetMeetingId(meetingID)
                .Build();
            return ToRequest(DalsavikRequest.SendChatMessageRequest, message);
        }

        /// <summary>
        /// Create a request to send a msg to one user, as SendMessageHandler does. The protocol has
        /// no request of its own for that, so the msg goes out as a chat msg to the conversation
        /// whose id is given; the send time is not carried.
        /// </summary>
        /// <param name="msg">The msg</param>
        /// <param name="to">The conversation ID</param>
        /// <param name="timestamp">The send time (not sent)</param>
        /// <returns>Request</returns>
        public static Request SendMessage(string msg, ByteString to, long timestamp) {
            return SendChatMessage(to, msg);
        }

        /// <summary>
        /// Create a request to get all meetings
        /// </summary>
        /// <param name="nbMeetings">The number of meetings</param>
        /// <param name="lastMeetingID">The reference</param>
        /// <param name="timeStamp">The first timpestamp</param>
        /// <returns>The request</returns>
        public static Request LoadMeetings(int nbMeetings, ByteString lastMeetingID, long timeStamp) {
            LoadMeetingsRequest message = LoadMeetingsRequest.CreateBuilder()
                .SetNbMeetings(nbMeetings)
                .SetLastTimestamp(timeStamp)
                .SetLastMeetingId(lastMeetingID)
                .Build();
            return ToRequest(DalsavikRequest.LoadMeetingsRequest, message);
        }

        /// <summary>
        /// Create a request to get a meeting
        /// </summary>
        /// <param name="lastMeetingID">The reference</param>
        /// <returns>The request</returns>
        public static Request LoadMeeting(ByteString lastMeetingID) {
            // Unlike LoadMeetingDetails, this always asks for exactly one meeting event and sends
            // no last-event timestamp.
            LoadMeetingDetailsRequest message = LoadMeetingDetailsRequest.CreateBuilder()
                .SetNbMeetingEvents(1)
                .SetMeetingId(lastMeetingID)
                .Build();
            return ToRequest(DalsavikRequest.LoadMeetingDetailsRequest, message);
        }

        /// <summary>
        /// Create a request to get a meeting
        /// </summary>
        /// <param name="nbMeetings">The number of meeting</param>
        /// <param name="meetingID">The reference</param>
        /// <param name="timeStamp">The timestamp</param>
        /// <returns>The request</returns>
        public static Request LoadMeetingDetails(int nbMeetings, ByteString meetingID, long timeStamp) {
            LoadMeetingDetailsRequest message = LoadMeetingDetailsRequest.CreateBuilder()
                .SetNbMeetingEvents(nbMeetings)
                .SetMeetingId(meetingID)
                .SetLastEventTimestamp(timeStamp)
                .Build();
            return ToRequest(DalsavikRequest.LoadMeetingDetailsRequest, message);
        }

        /// <summary>
        /// Create a request to get meeting id
        /// </summary>
        /// <param name="guests">The users to add</param>
        /// <param name="mails">The mails to add</param>
        /// <returns>The request</returns>
        public static Request GetMeetingByUsers(IEnumerable<ByteString> guests, IEnumerable<string> mails) {
            GetMeetingRequest.Builder builder = GetMeetingRequest.CreateBuilder();

            // Guests and mails are each optional. When both are null, the request carries no
            // contacts at all.
            if (guests != null)
                builder.AddRangeContactIds( guests );
            if (mails != null)
                builder.AddRangeContactMails(mails);
            
            return ToRequest(DalsavikRequest.GetMeetingRequest, builder.Build());
        }

        /// <summary>
        /// Create a request to create a meeting id
        /// </summary>
        /// <param name="guests">The users to add</param>
        /// <param name="mails">The mails to add</param>
        /// <param name="KeepHisrory">Whether the history is kept</param>
        /// <returns>The request</returns>
        public static Request CreateMeetingByUsers(IEnumerable<ByteString> guests, IEnumerable<string> mails, bool KeepHisrory) {
            // The keep-history flag is always set, even when no guests or mails are given.
            CreateMeetingRequest.Builder builder = CreateMeetingRequest.CreateBuilder()
                .SetKeepHistory(KeepHisrory);

            if (guests != null)
                builder.AddRangeContactIds(guests);
            if (mails != null)
                builder.AddRangeContactMails(mails);

            return ToRequest(DalsavikRequest.CreateMeetingRequest, builder.Build());
        }

        /// <summary>
        /// Create a request to clear the events before him
        /// </summary>
        /// <param name="timestamp">The last clean timestamp</param>
        /// <returns>The request</returns>
        public static Request ClearEvents(long timestamp) {
            ClearEventsRequest message = ClearEventsRequest.CreateBuilder()
                .SetTimestamp(timestamp)
                .Build();
            return ToRequest(DalsavikRequest.ClearEventsRequest, message);
        }

        /// <summary>
        /// Create a request to clear a badge counter
        /// </summary>
        /// <param name="type">The badge counter type</param>
        /// <returns>The request</returns>
        public static Request ReadBadge(BadgeCounterType type) {
            // This reuses ClearEventsRequest and sends it with the same extension as ClearEvents.
            // It sets only a badge counter type and no timestamp, so the two calls are told apart
            // by which field is set.
            ClearEventsRequest message = ClearEventsRequest.CreateBuilder()
                .AddBadgeCounterTypes(type)
                .Build();
            return ToRequest(DalsavikRequest.ClearEventsRequest, message);
        }

        /// <summary>
        /// Create a request to add an email
        /// </summary>
        /// <param name="email">The email</param>
        /// <returns>The request</returns>
        public static Request AddEmail(string email) {

            AddEmailRequest message = AddEmailRequest.CreateBuilder()
                .SetEmail(email)
                .Build();
            return ToRequest(DalsavikRequest.AddEmailRequest, message);
        }

        /// <summary>
        /// Create a request to remove an email
        /// </summary>
        /// <param name="email">The email</param>
        /// <returns>The request</returns>
        public static Request RemoveEmail(string email) {

            RemoveEmailRequest message = RemoveEmailRequest.CreateBuilder()
                .SetEmail(email)
                .Build();
            return ToRequest(DalsavikRequest.RemoveEmailRequest, message);
        }

        /// <summary>
        /// Create a request to set an email as the default email
        /// </summary>
        /// <param name="email">The email</param>
        /// <returns>The request</returns>
        public static Request SetEmailAsDefault(string email) {

            SetEmailAsDefaultRequest message = SetEmailAsDefaultRequest.CreateBuilder()
                .SetEmail(email)
                .Build();
            return ToRequest(DalsavikRequest.SetEmailAsDefaultRequest, message);
        }

        /// <summary>
        /// Create a request to resend the validation email
        /// </summary>
        /// <param name="email">The email</param>
        /// <returns>The request</returns>
        public static Request ResendValidationEmail(string email) {

            ResendValidationEmailRequest message = ResendValidationEmailRequest.CreateBuilder()
                .SetEmail(email)
                .Build();
            return ToRequest(DalsavikRequest.ResendValidationEmailRequest, message);
        }

        /// <summary>
        /// Create a request to register a new phone
        /// </summary>
        /// <param name="phone">The phone</param>
        /// <param name="countryCode">The country code</param>
        /// <returns>The request</returns>
        public static Request AddPhone(string phone, string countryCode) {

            AddPhoneRequest message = AddPhoneRequest.CreateBuilder()
                .SetPhoneNumber(phone)
                .SetCountryCode(countryCode)
                .Build();
            return ToRequest(DalsavikRequest.AddPhoneRequest, message);
        }

        /// <summary>
        /// Builds a PSTN phone number search at the given node and level. Both values are passed
        /// through unchanged.
        /// </summary>
        public static Request SearchPstnPhoneNumber(ByteString nodeID, int nodeLevel) {
            SearchPstnPhoneNumberRequest message = SearchPstnPhoneNumberRequest.CreateBuilder()
                .SetNodeId(nodeID)
                .SetNodeLevel(nodeLevel)
                .Build();

            return ToRequest(DalsavikRequest.SearchPstnPhoneNumberRequest, message);
        }

        /// <summary>
        /// Create a request to remove a phone
        /// </summary>
        /// <param name="phone">The phone</param>
        /// <returns>The request</returns>
        public static Request RemovePhone(string phone) {

            // This and the other phone requests after AddPhone set the E.164 number field, so
            // callers pass the already normalized number, not the raw one given to AddPhone.
            RemovePhoneRequest message = RemovePhoneRequest.CreateBuilder()
                .SetE164PhoneNumber(phone)
                .Build();
            return ToRequest(DalsavikRequest.RemovePhoneRequest, message);
        }

        /// <summary>
        /// Create a request to validate a phone
        /// </summary>
        /// <param name="noramlizedPhoneNumber">The phone</param>
        /// <param name="validationCode">The 4 digit code required to validate the phone number</param>
        /// <returns>The request</returns>
        public static Request ValidatePhone(string noramlizedPhoneNumber, string validationCode) {

            ValidatePhoneRequest message = ValidatePhoneRequest.CreateBuilder()
                .SetE164PhoneNumber(noramlizedPhoneNumber)
                .SetValidationCode(validationCode)
                .Build();
            return ToRequest(DalsavikRequest.ValidatePhoneRequest, message);
        }

        /// <summary>
        /// Create a request to set a phone as the default phone
        /// </summary>
        /// <param name="phone">The phone</param>
        /// <returns>The request</returns>
        public static Request SetPhoneAsDefault(string phone) {

            SetPhoneAsDefaultRequest message = SetPhoneAsDefaultRequest.CreateBuilder()
                .SetE164PhoneNumber(phone)
                .Build();
            return ToRequest(DalsavikRequest.SetPhoneAsDefaultRequest, message);
        }

        /// <summary>
        /// Create a request to resend the validation SMS
        /// </summary>
        /// <param name="phone">The phone</param>
        /// <returns>The request</returns>
        public static Request ResendValidationPhone(string phone) {

            ResendValidationSmsRequest message = ResendValidationSmsRequest.CreateBuilder()
                .SetE164PhoneNumber(phone)
                .Build();
            return ToRequest(DalsavikRequest.ResendValidationSmsRequest, message);
        }

        /// <summary>
        /// Create a request to subscribe to a contact
        /// </summary>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request SubscribeContact(ByteString userId) {
            ContactSubscriptionRequest message = ContactSubscriptionRequest.CreateBuilder()
                .SetContactId(userId)
                .Build();
            return ToRequest(DalsavikRequest.ContactSubscriptionRequest, message);
        }

        /// <summary>
        /// Create a request to decline a contact both pending or active
        /// </summary>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request DeclineContact(ByteString userId) {
            DeclineContactSubscriptionRequest message = DeclineContactSubscriptionRequest.CreateBuilder()
                .SetContactId(userId)
                .Build();
            return ToRequest(DalsavikRequest.DeclineContactSubscriptionRequest, message);
        }

        /// <summary>
        /// Create a request to remove a contact
        /// </summary>
        /// <param name="userId">The user ID</param>
        /// <returns>Request</returns>
        public static Request RemoveContact(ByteString userId) {
            RemoveContactSubscriptionRequest message = RemoveContactSubscriptionRequest.CreateBuilder()
                .SetContactId(userId)
                .Build();
            return ToRequest(DalsavikRequest.RemoveContactSubscriptionRequest, message);
        }

        /// <summary>
        /// Create a request to rejoin a conference
        /// </summary>
        /// <param name="userId">The user ID</param>
        /// <param name="confID">The conference ID</param>
        /// <param name="securityToken">The security token</param>
        /// <returns>Request</returns>
        public static Request RejoinConference(ByteString userId, ByteString confID, string securityToken) {
            // The arguments are taken in the order userId, confID, securityToken, which differs
            // from most of the other conference methods.
            RejoinConferenceRequest request = RejoinConferenceRequest.CreateBuilder()
                .SetConferenceId(confID)
                .SetSecurityToken(securityToken)
                .SetUserId(userId)
                .Build();
            return ToRequest(DalsavikRequest.RejoinConferenceRequest, request);
        }

        /// <summary>
        /// Create a request to cancel an external invitation
        /// </summary>
        /// <param name="id">The user ID</param>
        /// <returns>Request</returns>
        public static Request CancelExternalInvitation(ByteString id) {
            RemoveExternalContactSubscriptionRequest request = RemoveExternalContactSubscriptionRequest.CreateBuilder()
                .SetGuid(id)
                .Build();
            return ToRequest(DalsavikRequest.RemoveExternalContactSubscriptionRequest, request);
        }

        /// <summary>
        /// Create a request to share a external network profile
        /// </summary>
        /// <param name="network">The external network type (e.g Google, Outlook)</param>
        /// <returns>Request</returns>
        public static Request ExternalNetworkShare(ExternalNetwork network) {
            ExternalNetworkShareRequest request = ExternalNetworkShareRequest.CreateBuilder()
                 .SetExternalNetwork(network)
                 .Build();
            return ToRequest(DalsavikRequest.ExternalNetworkShareRequest, request);
        }

        /// <summary>
        /// Create a request to add a group
        /// </summary>
        /// <param name="groupName">The group name</param>
        /// <returns>Request</returns>
        public static Request AddGroup(string groupName) {
            AddGroupRequest request = AddGroupRequest.CreateBuilder()
                 .SetGroupName(groupName)
                 .Build();
            return ToRequest(DalsavikRequest.AddGroupRequest, request);
        }

        /// <summary>
        /// Builds a load favorites request with no fields set.
        /// </summary>
        public static Request LoadFavorites() {
            LoadFavoritesRequest request = LoadFavoritesRequest.CreateBuilder().Build();
            return ToRequest(DalsavikRequest.LoadFavoritesRequest, request);
        }

        /// <summary>
        /// Create a request to remove a group
        /// </summary>
        /// <param name="id">The group id</param>
        /// <returns>Request</returns>
        public static Request RemoveGroup(ByteString id) {
            RemoveGroupRequest request = RemoveGroupRequest.CreateBuilder()
                 .SetGroupId(id)
                 .Build();
            return ToRequest(DalsavikRequest.RemoveGroupRequest, request);
        }

        /// <summary>
        /// Create a request to modify a group name
        /// </summary>
        /// <param name="id">The group id</param>
        /// <param name="newName">The new name</param>
        /// <returns>Request</returns>
        public static Request ModifyGroup(ByteString id, string newName) {
            ModifyGroupRequest request = ModifyGroupRequest.CreateBuilder()
                 .SetGroupId(id)
                 .SetGroupName(newName)
                 .Build();
            return ToRequest(DalsavikRequest.ModifyGroupRequest, request);
        }

        /// <summary>
        /// Create a request to change a contact group
        /// </summary>
        /// <param name="contactId">The contact id</param>
        /// <param name="newGroupId">The group id</param>
        /// <param name="type">The type</param>
        /// <returns>Request</returns>
        public static Request ChangeContactGroup(ByteString contactId, ByteString newGroupId, GroupType type) {
            ChangeContactGroupRequest request = ChangeContactGroupRequest.CreateBuilder()
                 .AddContactId(contactId)
                 .SetGroupId(GroupId.CreateBuilder()
                     .SetId(newGroupId)
                    .SetType(type)
                    .Build())
                .Build();

            return ToRequest(DalsavikRequest.ChangeContactGroupRequest, request);
        }

        /// <summary>
        /// Create a request to accept a contact
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <returns>Request</returns>
        public static Request AcceptContact(ByteString userId) {
            AcceptContactSubscriptionRequest message = AcceptContactSubscriptionRequest.CreateBuilder()
                .SetContactId(userId)
                .Build();
            return ToRequest(DalsavikRequest.AcceptContactSubscriptionRequest, message);
        }

        /// <summary>
        /// Create a check mail request
        /// </summary>
        /// <param name="mail">The mail</param>
        /// <returns>Request</returns>
        public static Request CheckMail(string mail) {
            CheckMailAvailabilityRequest message = CheckMailAvailabilityRequest.CreateBuilder()
                .SetMail(mail)
                .Build();
            return ToRequest(DalsavikRequest.CheckMailAvailabilityRequest, message);
        }

        /// <summary>
        /// Create a change password request
        /// </summary>
        /// <param name="oldPassword">The old password</param>
        /// <param name="newPassword">The new password</param>
        /// <returns>Request</returns>
        public static Request ChangePassword(byte[] oldPassword, byte[] newPassword) {
            ChangePasswordRequest message = ChangePasswordRequest.CreateBuilder()
                .SetOldPassword(ByteString.CopyFrom(oldPassword))
                .SetPassword(ByteString.CopyFrom(newPassword))
                .Build();

            return ToRequest(DalsavikRequest.ChangePasswordRequest, message);
        }


        /// <summary>
        /// Create an update avatar request
        /// </summary>
        /// <param name="avatar">The avatar picture</param>
        /// <returns>Request</returns>
        public static Request UpdateAvatar(byte[] avatar) {
            UpdateAvatarRequest message = UpdateAvatarRequest.CreateBuilder()
                .SetPhoto(ByteString.CopyFrom(avatar))
                .Build();
            return ToRequest(DalsavikRequest.UpdateAvatarRequest, message);

        }

        /// <summary>
        /// Create a reset password request
        /// </summary>
        /// <param name="mail">The mail</param>
        /// <returns>Request</returns>
        public static Request ResetPassword(string mail) {
            ResetPasswordRequest message = ResetPasswordRequest.CreateBuilder()
                .SetLogin(mail)
                .Build();

            return ToRequest(DalsavikRequest.ResetPasswordRequest, message);
        }

        /// <summary>
        /// create an account request
        /// </summary>
        /// <param name="mail">The mail</param>
        /// <param name="password">The password</param>
        /// <param name="firstname">The firstname</param>
        /// <param name="lastname">The lastname</param>
        /// <param name="nickname">The nickname</param>
        /// <param name="country">The country</param>
        /// <param name="city">The city</param>
        /// <param name="company">The company</param>
        /// <param name="jobTitle">The jobtitle</param>
        /// <returns>Request</returns>
        public static Request CreateAccount(string mail, byte[] password, string firstname, string lastname, string nickname, string country, string city, string company, string jobTitle) {
            RegisterUserRequest message = RegisterUserRequest.CreateBuilder()
                .SetMail(mail)
                .SetDeviceType(DeviceType.WINDOWS)
                .SetTimezone(TimeZoneInfo.Local.ToTimeZone())
                .SetLocale(CultureInfo.CurrentCulture.ToDalsavikLocale())
                .SetPassword(ByteString.CopyFrom(password))
                .SetNickname(nickname)
                .SetLastname(lastname)
                .SetFirstname(firstname)
                .SetCountry(country ?? string.Empty)
                .SetCity(city ?? string.Empty)
                .SetCompany(company ?? string.Empty)
                .SetJobTitle(jobTitle ?? string.Empty)
                .Build();

            return ToRequest(DalsavikRequest.RegisterUserRequest, message);
        }

        /// <summary>
        /// Create a send dalsavik invitation
        /// </summary>
        /// <param name="mail">The mail</param>
        /// <returns>Request</returns>
        public static Request SendDalsavikInvitation(string mail) {
            SendDalsavikInvitationRequest message = SendDalsavikInvitationRequest.CreateBuilder()
                .SetLogin(mail)
                .Build();
            return ToRequest(DalsavikRequest.SendDalsavikInvitationRequest, message);
        }

        /// <summary>
        /// Create a send email invitation request
        /// </summary>
        /// <param name="mails">The emails</param>
        /// <param name="content">The content</param>
        /// <returns>Request</returns>
        public static Request SendMailsInvitation(IEnumerable<InvitationEmailInfo> mails, string content) {
            SendMailInvitationsRequest message = SendMailInvitationsRequest.CreateBuilder()
                .AddRangeInvitations(mails)
                .SetMessage(content)
                .Build();
            return ToRequest(DalsavikRequest.SendMailInvitationsRequest, message);
        }

        /// <summary>
        /// Create a send read events request
        /// </summary>
        /// <param name="events">The events IDs</param>
        /// <returns>Request</returns>
        public static Request SendReadEvents(IEnumerable<ByteString> events) {
            // The type is qualified with the Protocol namespace so the name is not confused with
            // another ReadEventsRequest in scope.
            Protocol.ReadEventsRequest.Builder builder = Protocol.ReadEventsRequest.CreateBuilder();

            // With null the request is still sent, but it holds no event ids.
            if (events != null)
                builder.AddRangeEventId(events);
            

            return ToRequest(DalsavikRequest.ReadEventsRequest, builder.Build());
        }

        /// <summary>
        /// Create a request to check protocol version
        /// </summary>
        /// <returns>Request</returns>
        public static Request CheckProtocolVersion() {
            CheckVersionRequest message = CheckVersionRequest.CreateBuilder()
                .Build();
            return ToRequest(DalsavikRequest.CheckVersionRequest, message);
        }

        /// <summary>
        /// Create a request to resend the activation email
        /// </summary>
        /// <param name="mail">The mail</param>
        /// <returns>Request</returns>
        public static Request ResendActivationMail(string mail) {
            ResendCreationMailRequest message = ResendCreationMailRequest.CreateBuilder()
                .SetLogin(mail)
                .Build();
            return ToRequest(DalsavikRequest.ResendCreationMailRequest, message);
        }
        /// <summary>
        /// Create a request to sync the external contacts
        /// </summary>
        /// <param name="network">The external network</param>
        /// <returns>Request</returns>
        public static Request ExternalContactSync(ExternalNetwork network) {
            ExternalContactSyncRequest message = ExternalContactSyncRequest.CreateBuilder()
                .SetExternalNetwork(network)
                .Build();
            return ToRequest(DalsavikRequest.ExternalContactSyncRequest, message);
        }

        /// <summary>
        /// Convert a message to a request with the appropriate extensions.
        /// </summary>
        /// <typeparam name="T">The message extension type</typeparam>
        /// <param name="extension">The message extension</param>
        /// <param name="message">The message</param>
        /// <returns>The request protobuf</returns>
        private static Request ToRequest<T>(GeneratedExtensionBase<T> extension, T message) {
            // The id is taken before the builder runs, so every Request built here carries a fresh
            // number even if Build later throws. Such an id is then lost, which leaves a gap in
            // the sequence and nothing else.
            int id = NextId();
            // The payload rides as a protobuf extension on the shared Request envelope. The
            // extension passed in has to match the message type T, so the receiver can read back
            // the same extension to find out which request this is.
            return Request.CreateBuilder()
                .SetMessageId(id)
                .SetExtension(extension, message)
                .Build();
        }

        /// <summary>
        /// Generate next id. Uses interlocked to increment id.
        /// </summary>
        /// <returns>The new id</returns>
        private static int NextId() {
            // Interlocked.Increment makes the read-and-add atomic, so two threads building
            // requests at the same moment never get the same id. It wraps from Int32.MaxValue to
            // Int32.MinValue instead of throwing, so ids are not always positive. With s_nextId
            // starting at 0, the first id handed out is 1.
            return System.Threading.Interlocked.Increment(ref s_nextId);
        }
    }
}
