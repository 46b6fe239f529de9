/*
 * Defines the contract for every activity: a key, a date, conference details and a reload
 * notification. IConferenceActivity extends it with the list of participating contacts.
 */
#region

using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Services;

#endregion

namespace Dalsavik.IM.Model.Domain.Activities
{
    public interface IActivity
    {
        event EventHandler<NotificationEventArgs<ReloadNotification>> OnReloadActivity;

        String ActivityKey { get; }
        DateTime Date { get; }
        IConferenceInfos ConferenceInfos { get; }
    }

    public interface IConferenceActivity : IActivity
    {
        IEnumerable<IShortProfile> Contacts { get; }
    }
}
