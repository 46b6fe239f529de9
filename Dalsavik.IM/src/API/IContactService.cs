/*
 * Declares contact-list operations as callback-based methods, plus six events that push changes to
 * favorites, subscriptions, and added, removed and suggested contacts. Loads, searches and
 * additions each report a typed result. The two invitation senders report only an untyped
 * ExecutionCallback.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Contacts, favorites, searches and invitations, with the contact list changes.
    /// </summary>
    public interface IContactService
    {
        event EventHandler<NotificationEventArgs<FavoriteUpdatedNotification>> OnFavoritesUpdated;
        event EventHandler<NotificationEventArgs<SubscriptionNotification>> OnSubscriptionReceived;
        event EventHandler<NotificationEventArgs<SubscriptionReplyNotification>> OnSubscriptionAccepted;
        event EventHandler<NotificationEventArgs<ContactsNotification>> OnContactsAdded;
        /// <summary>
        /// A removed contact is reported by a GuidNotification, not by a full contact notification.
        /// </summary>
        event EventHandler<NotificationEventArgs<GuidNotification>> OnContactRemoved;
        event EventHandler<NotificationEventArgs<ShortProfileNotification>> OnContactSuggested;

        void LoadContacts(Action<ExecutionCallback<ContactsLoadedResult>> callback);

        void LoadFavorites(Action<ExecutionCallback<LoadFavoriteResult>> callback);

        /// <summary>
        /// Takes the Guids of the contacts whose profiles are wanted.
        /// </summary>
        void LoadProfiles(IEnumerable<Guid> contactIds, Action<ExecutionCallback<ProfilesLoadedResult>> callback);

        void AddContact(Guid userId, Action<ExecutionCallback<ContactResult>> callback);

        /// <summary>
        /// A mail search yields a single SearchContactResult, while the full-name search yields the
        /// plural SearchContactsResult.
        /// </summary>
        void SearchByMail(string mail, Action<ExecutionCallback<SearchContactResult>> callback);

        void SearchByFullname(string query, Action<ExecutionCallback<SearchContactsResult>> callback);

        void SendDalsavikInvitation(string mail, Action<ExecutionCallback> callback);

        /// <summary>
        /// Sends one shared message to several addresses. SendDalsavikInvitation takes a single
        /// address and no message.
        /// </summary>
        void SendEmailsInvitation(IEnumerable<string> mails, string message, Action<ExecutionCallback> callback);
    }
}
