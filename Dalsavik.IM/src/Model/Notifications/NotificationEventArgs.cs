/*
 * EventArgs wrapper that delivers one notification of type TNotification, which must be a
 * reference type that implements INotification.
 */
using System;

namespace Dalsavik.IM.Model.Notifications
{

    public class NotificationEventArgs<TNotification> : EventArgs
        where TNotification : class, INotification
    {

        private readonly TNotification m_notification;

        public NotificationEventArgs( TNotification notification )
        {
            // Null is rejected here, so every instance holds a notification and handlers can read
            // Notification without checking for null.
            if ( notification == null ) throw new ArgumentNullException( "notification" );
            m_notification = notification;
        }

        public TNotification Notification
        {
            get
            {
                return m_notification;
            }
        }
    }
}
