/*
 * A chat-message notification that holds the sender and message text, expires after 10 seconds,
 * and offers a command that opens the current conference's chat view and then removes the
 * notification.
 */
namespace Dalsavik.Presentation.Data.Notifs
{
    public class ChatAlert : BaseNotif
    {
        public const string ContactPropertyName = "Contact";

        private UIBaseContact m_Contact;
        public UIBaseContact Contact
        {
            get
            {
                return m_Contact;
            }
            internal set
            {
                if (m_Contact == value)
                {
                    return;
                }

                m_Contact = value;
                RaisePropertyChanged(ContactPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="Message" /> property's name.
        /// </summary>
        public const string MessagePropertyName = "Message";

        private string m_Message = "";

        /// <summary>
        /// Sets and gets the Message property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string Message
        {
            get
            {
                return m_Message;
            }

            set
            {
                if (m_Message == value)
                {
                    return;
                }

                m_Message = value;
                RaisePropertyChanged(MessagePropertyName);
            }
        }
        public override void Dispose()
        {
            base.Dispose();
            // The contact is cleared after the base has stopped the timer.
            Contact = null;

        }

        protected override double TimeOut
        {
            get
            {
                // 10 seconds. The base constructor reads this value when it creates the timer.
                return 10000;
            }
        }

        #region Commands

        private GalaSoft.MvvmLight.Command.RelayCommand m_ViewCommand;
        /// <summary>
        /// Gets the ViewCommand.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand ViewCommand
        {
            get
            {
                return m_ViewCommand
                    ?? (m_ViewCommand = new GalaSoft.MvvmLight.Command.RelayCommand(
                    () =>
                    {
                        // try/finally removes the notification even when there is no current
                        // conference and the assignment throws; the exception still propagates.
                        try
                        {
                            ViewModelLocator.Instance.Conferences.CurrentConf.ChatView = true;
                        }finally
                        {
                            Remove();
                        }
                    }));
            }
        }


        #endregion
    }
}
