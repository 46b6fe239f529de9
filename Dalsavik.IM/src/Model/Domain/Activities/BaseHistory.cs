/*
 * Common state for every history entry: its date, an ActivityKey set by subclasses, conference
 * infos held internally and exposed read-only through the IConferenceInfos interface, and the
 * request executor that subclasses use to dispatch requests.
 */
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Services;
using System;
using Dalsavik.IM.Engine.DataStore;

namespace Dalsavik.IM.Model.Domain.Activities
{
    abstract class BaseHistory : IHistory
    {
        internal ConferenceInfos InternalConferenceInfos
        {
            get; set;
        }

        public event EventHandler<NotificationEventArgs<ReloadNotification>> OnReloadActivity;
        public DateTime Date
        {
            get;
            set;
        }

        protected readonly IRequestExecutor RequestExecutor;

        public virtual String ActivityKey
        {
            get;
            protected set;
        }

        public IConferenceInfos ConferenceInfos
        {
            get { return InternalConferenceInfos; }
        }

        protected BaseHistory(IRequestExecutor requestExecutor)
        {
            RequestExecutor = requestExecutor;
        }

        /// <summary>
        /// Raises OnReloadActivity with an empty ReloadNotification; it does nothing when no
        /// handler is attached.
        /// </summary>
        protected void SendReload()
        {
            if (OnReloadActivity != null)
            {
                OnReloadActivity(this, new NotificationEventArgs<ReloadNotification>(new ReloadNotification()));
            }
        }
    }
}
