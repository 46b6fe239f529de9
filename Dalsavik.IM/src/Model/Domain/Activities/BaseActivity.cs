/*
 * Supplies the state shared by every activity: the request executor, the date, the activity key
 * and the conference details. It also provides SendReload, which subclasses call after changing
 * data that listeners display. BaseConferenceActivity adds a name plus the contact list and
 * user-merge operation that each conference kind must implement.
 */
#region

using System;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Services;

#endregion

namespace Dalsavik.IM.Model.Domain.Activities
{
    internal abstract class BaseActivity : IActivity
    {
        protected readonly IRequestExecutor RequestExecutor;

        protected BaseActivity(IRequestExecutor requestExecutor)
        {
            RequestExecutor = requestExecutor;
        }

        public event EventHandler<NotificationEventArgs<ReloadNotification>> OnReloadActivity;
        public DateTime Date { get; set; }
        public virtual string ActivityKey { get; protected set; }
        /// <summary>
        /// Exposes the internally settable ConferenceInfos through its interface type, so outside
        /// code can read it but not replace it.
        /// </summary>
        public IConferenceInfos ConferenceInfos { get { return InternalConferenceInfos; } }
        internal ConferenceInfos InternalConferenceInfos { get; set; }

        protected void SendReload()
        {
            // The null check lets subclasses call SendReload safely when nobody has subscribed.
            if (OnReloadActivity != null)
            {
                OnReloadActivity(this, new NotificationEventArgs<ReloadNotification>(new ReloadNotification()));
            }
        }
    }

    internal abstract class BaseConferenceActivity : BaseActivity, IConferenceActivity
    {
        protected BaseConferenceActivity(IRequestExecutor requestExecutor) : base(requestExecutor)
        {

        }

        public string Name { get; set; }

        public abstract System.Collections.Generic.IEnumerable<IShortProfile> Contacts { get; }

        /// <summary>
        /// Called with an updated profile. Implementations replace entries that share the target's
        /// user id and send a reload only if something changed.
        /// </summary>
        internal abstract void MergeUser(ShortProfile src, ShortProfile target);
    }
}
