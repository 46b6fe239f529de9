/*
 * Declares contact sync and sharing for a given ExternalNetworkType, plus events for a required
 * external login and for added external contacts.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// External networks: contact import and sharing.
    /// </summary>
    public interface IExternalNetworkService
    {
        /// <summary>
        /// Uses the same notification type as IAuthenticationService.OnExternalLoginRequired.
        /// </summary>
        event EventHandler<NotificationEventArgs<ExternalAuthenticationRequiredNotification>> OnExternalLoginRequired;
        event EventHandler<NotificationEventArgs<ExternalContactsNotification>> OnExternalContactsAdded;

        void ExternalContactSync(ExternalNetworkType network, Action<ExecutionCallback<ContactsResultSync>> callback);

        void ExternalShare(ExternalNetworkType network, Action<ExecutionCallback> callback);
    }
}
