/*
 * Declares operations on the user's own profile, presence, avatar, e-mail addresses and phone
 * numbers as callback-based methods. Events report presence, avatar and profile changes.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Own profile, presence, avatar, e-mail addresses and phone numbers.
    /// </summary>
    public interface IProfileService
    {
        event EventHandler<NotificationEventArgs<PresenceNotification>> OnPresenceUpdated;
        /// <summary>
        /// Avatar changes are announced by a GuidNotification alone.
        /// </summary>
        event EventHandler<NotificationEventArgs<GuidNotification>> OnAvatarUpdated;
        event EventHandler<NotificationEventArgs<UserProfileNotification>> OnProfileUpdated;

        void LoadProfile(Action<ExecutionCallback<UserProfileLoadedResult>> callback);

        void ChangePresence(PresenceType newPresence, Action<ExecutionCallback> callback);

        /// <summary>
        /// The new avatar goes in as raw bytes, and the result is a GuidResult.
        /// </summary>
        void ChangeAvatar(byte[] newAvatar, Action<ExecutionCallback<GuidResult>> callback);

        /// <summary>
        /// E-mail methods take the address as given, while every phone method after AddPhoneNumber
        /// takes a normalized number.
        /// </summary>
        void AddEmail(string email, Action<ExecutionCallback> callback);

        void RemoveEmail(string email, Action<ExecutionCallback> callback);

        void SetEmailAsDefault(string email, Action<ExecutionCallback> callback);

        void ResendValidationMail(string email, Action<ExecutionCallback> callback);

        /// <summary>
        /// Only this phone method takes a separate country code, and it alone returns a typed
        /// PhoneAddedResult.
        /// </summary>
        void AddPhoneNumber(string phoneNumber, string countryCode, Action<ExecutionCallback<PhoneAddedResult>> callback);

        void RemovePhoneNumber(string phoneNumberNormalized, Action<ExecutionCallback> callback);

        /// <summary>
        /// Takes the normalized number together with a validation code string.
        /// </summary>
        void ValidatePhoneNumber(string phoneNumberNormalized, string validationCode, Action<ExecutionCallback> callback);

        void SetPhoneAsDefault(string normalizedPhoneNumber, Action<ExecutionCallback> callback);

        void ResendValidationPhone(string normalizedPhoneNumber, Action<ExecutionCallback> callback);
    }
}
