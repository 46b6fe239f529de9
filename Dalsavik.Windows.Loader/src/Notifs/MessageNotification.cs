/*
 * Binds a notification to a UIMessageAction, so a button in the notification can pass its result
 * back to the message and close the notification.
 */
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;

namespace Dalsavik.Windows.Loader.Notifs
{
    public class MessageNotification : UINotifControl
    {
        private UIMessageAction m_message;

        public MessageNotification()
        {
        }

        /// <summary>
        /// Sets DataContext to this control, so the XAML reaches the message through the Message
        /// property.
        /// </summary>
        public MessageNotification(UIMessageAction msg)
        {
            DataContext = this;
            m_message = msg;
        }

        public UIMessageAction Message { get { return m_message; } }
        private RelayCommand<object> m_DialogButtonCommand;
        public RelayCommand<object> DialogButtonCommand
        {
            get
            {
                // The bound button's CommandParameter becomes the result. With the parameterless
                // constructor no message is set, so the command only closes.
                return m_DialogButtonCommand ?? (m_DialogButtonCommand
                    = new RelayCommand<object>(res =>
                    {
                        if (m_message != null)
                        {
                            m_message.SendResult(res);
                        }
                        Close();
                    }));
            }
        }

        
    }
}
