/*
 * Turns UI message actions into queued notifications. Process routes each message by its content
 * type, and each handler selects the events that get a notification and adds it to
 * QueuedNotifications on the UI thread. Content of other types, and other events, produce nothing.
 */
using Dalsavik.Windows.Loader.Notifs;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Presentation.Messages;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Windows.Loader
{
    class MessageProcessor
    {
        public MessageProcessor()
        {
        }

        /// <summary>
        /// Dispatches on the runtime type of msg.Content; the whole message, not only its content,
        /// is handed to the notification.
        /// </summary>
        public void Process(UIMessageAction msg)
        {
            if (msg.Content is UIConferenceMessageContent)
            {
                ProcessIncomingCall(msg);
            }
            else if (msg.Content is UIContactMessageContent)
            {
                ProcessContactActions(msg);
            }
        }

        private void ProcessIncomingCall(UIMessageAction msg)
        {
            UIConferenceMessageContent content = msg.Content as UIConferenceMessageContent;

            // Incoming and scheduled calls get different notification types. Adding goes through
            // the UI dispatcher, so Process may be called from any thread.
            if (content.Event == UIConferenceMessageContent.ConferenceEvent.IncomingCall)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    QueuedNotifications.Add(new ConferenceCallNotif(msg));
                });
            }
            else if (content.Event == UIConferenceMessageContent.ConferenceEvent.ScheduledCall)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    QueuedNotifications.Add(new ScheduledConferenceCallNotif(msg));
                });
            }
        }

        private void ProcessContactActions(UIMessageAction msg)
        {

            UIContactMessageContent contactActions = msg.Content as UIContactMessageContent;
            // Only presence updates, connects and disconnects are queued; any other contact event
            // is dropped.
            if (contactActions.Event == UIContactMessageContent.ContactEvent.PresenceUpdated || contactActions.Event == UIContactMessageContent.ContactEvent.Connected || contactActions.Event == UIContactMessageContent.ContactEvent.Disconnected)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    QueuedNotifications.Add(new ContactMessageNotif(msg));
                });
            }
        }
    }
}
