/*
 * Turns contact operations into request objects for the shared executor and re-raises broker
 * contact notifications as typed events. Each public operation builds one request from its
 * arguments, dispatches it asynchronously, and returns at once. Results reach the caller only
 * through the callback it passed in. Broker events come in through the methods tagged with topic
 * names, and each is wrapped in a notification and raised on the matching public event with this
 * service as sender. No state is kept between calls apart from the two injected dependencies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;

namespace Dalsavik.IM.API
{
    internal class ContactService : IContactService
    {
        private readonly IRequestExecutor m_executor;
        private readonly IEnvironment m_environment;

        public ContactService(IRequestExecutor executor,
            IEnvironment environment)
        {
            m_executor = executor;
            m_environment = environment;
        }
        
        public event EventHandler<NotificationEventArgs<FavoriteUpdatedNotification>> OnFavoritesUpdated;
        public event EventHandler<NotificationEventArgs<SubscriptionNotification>> OnSubscriptionReceived;
        public event EventHandler<NotificationEventArgs<SubscriptionReplyNotification>> OnSubscriptionAccepted;
        public event EventHandler<NotificationEventArgs<ContactsNotification>> OnContactsAdded;
        public event EventHandler<NotificationEventArgs<GuidNotification>> OnContactRemoved;
        public event EventHandler<NotificationEventArgs<ShortProfileNotification>> OnContactSuggested;

        public void LoadContacts(Action<ExecutionCallback<ContactsLoadedResult>> callback)
        {
            m_executor.DispatchAsync(new LoadContactsRequest(), callback);
        }

        public void LoadFavorites(Action<ExecutionCallback<LoadFavoriteResult>> callback)
        {
            m_executor.DispatchAsync(new LoadFavoritesRequest(), callback);
        }
        
        /// <summary>
        /// ToList copies the ids when the call is made, so later changes to the caller's sequence
        /// do not reach the request. A null sequence makes ToList throw ArgumentNullException
        /// before anything is dispatched.
        /// </summary>
        public void LoadProfiles(IEnumerable<Guid> contactIds, Action<ExecutionCallback<ProfilesLoadedResult>> callback)
        {
            m_executor.DispatchAsync(new LoadProfilesRequest
            {
                UserIds = contactIds.ToList(),
            }, callback);
        }
        
        public void AddContact(Guid userId, Action<ExecutionCallback<ContactResult>> callback)
        {
            m_executor.DispatchAsync(new AddContactRequest{ UserId = userId }, callback);
        }

        public void SearchByMail(string mail, Action<ExecutionCallback<SearchContactResult>> callback)
        {
            m_executor.DispatchAsync(new SearchContactByMailRequest{ Mail = mail }, callback);
        }

        public void SearchByFullname(string query, Action<ExecutionCallback<SearchContactsResult>> callback)
        {
            m_executor.DispatchAsync(new SearchContactsRequest{ Query = query }, callback);
        }
        
        /// <summary>
        /// Notify is set to true on every invitation sent through this method.
        /// </summary>
        public void SendDalsavikInvitation(string mail, Action<ExecutionCallback> callback)
        {
            m_executor.DispatchAsync(new SendDalsavikInvitationRequest{ Mail = mail, Notify = true }, callback);
        }

        /// <summary>
        /// Each address becomes one EmailsInfos entry that uses the same string for Email, NickName
        /// and Id, so two addresses give a list of two entries. The list is built before dispatch,
        /// and a null sequence throws at that point.
        /// </summary>
        public void SendEmailsInvitation(IEnumerable<string> mails, string message, Action<ExecutionCallback> callback)
        {
            m_executor.DispatchAsync(new SendEmailsInvitationRequest{ 
                Mails = mails.Select(m => new EmailsInfos(){Email  = m, NickName = m,Id = m}).ToList(),
                Message = message }, callback);
        }

        /// <summary>
        /// Each handler below follows the same pattern: it does nothing when no subscriber is
        /// attached, and otherwise it wraps the args payload in one notification and raises it with
        /// this service as sender.
        /// </summary>
        [SubscribesTo("SubscriptionReceived")]
        public void SubscriptionReceived(object sender, SubscriptionEventArgs e)
        {
            if (OnSubscriptionReceived != null)
                OnSubscriptionReceived(this, new NotificationEventArgs<SubscriptionNotification>(
                    new SubscriptionNotification(e.Subscription)));
        }

        [SubscribesTo("SubscriptionAccepted")]
        public void SubscriptionAccepted(object sender, ContactEventArgs e)
        {
            if (OnSubscriptionAccepted != null)
                OnSubscriptionAccepted(this, new NotificationEventArgs<SubscriptionReplyNotification>(
                    new SubscriptionReplyNotification(e.Contact)));
        }

        /// <summary>
        /// The whole contacts collection goes into one notification, so subscribers get one event
        /// per broker event, not one per contact.
        /// </summary>
        [SubscribesTo("ContactAdded")]
        public void ContactAdded(object sender, ContactsEventArgs e)
        {
            if (OnContactsAdded != null)
                OnContactsAdded(this, new NotificationEventArgs<ContactsNotification>(
                    new ContactsNotification(e.Contacts)));
        }

        /// <summary>
        /// Only the removed contact's UserId is passed on. A null Contact in the args would throw
        /// here, but only when a subscriber is attached.
        /// </summary>
        [SubscribesTo("ContactRemoved")]
        public void ContactRemoved(object sender, ContactEventArgs e)
        {
            if (OnContactRemoved != null)
                OnContactRemoved(this, new NotificationEventArgs<GuidNotification>(
                    new GuidNotification(e.Contact.UserId)));
        }

        [SubscribesTo("ContactSuggested")]
        public void ContactSuggested(object sender, ShortProfileEventArgs e)
        {
            if (OnContactSuggested != null)
                OnContactSuggested(this, new NotificationEventArgs<ShortProfileNotification>(
                    new ShortProfileNotification(e.ShortProfile)));
        }

        /// <summary>
        /// The favorites from the args are forwarded as one update notification.
        /// </summary>
        [SubscribesTo("FavoritesUpdated")]
        public void FavoriteUpdated(object sender, FavoriteUpdatedEventArgs e)
        {
            if (OnFavoritesUpdated != null)
                OnFavoritesUpdated(this, new NotificationEventArgs<FavoriteUpdatedNotification>(
                    new FavoriteUpdatedNotification(e.Favorites)));
        }
    }
}
