/*
 * Notification that shows a fixed message chosen from an enum, with its display text looked up
 * from localized resources.
 */
using Dalsavik.Presentation.Tools;

using log4net;

namespace Dalsavik.Presentation.Data.Notifs
{
    public class SimpleAlert : BaseNotif
    {
        public enum MessageType : int
        {
            FullConfRoom,
            WhisperCanceled
        }

        /// <summary>
        /// The <see cref="Name" /> property's name.
        /// </summary>
        public const string NamePropertyName = "Name";

        /// <summary>
        /// The <see cref="Message" /> property's name.
        /// </summary>
        public const string MessagePropertyName = "Message";


        public SimpleAlert(MessageType msg)
        {
            // Setting Message here also fills Name, so the alert has its text from construction.
            Message = msg;
        }



        private string m_Name;
        public string Name
        {
            get
            {
                return m_Name;
            }

            internal set
            {
                if (m_Name == value)
                {
                    return;
                }

                m_Name = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        private MessageType m_Message;
        public MessageType Message
        {
            get
            {
                return m_Message;
            }

            internal set
            {
                // Unlike the other setters there is no equality check, so every assignment relooks
                // up the text and raises both notifications.
                m_Message = value;
                // Enum concatenation uses the member name, e.g. FullConfRoom gives the key
                // "SimpleAlert_MessageType_FullConfRoom"; Name changes before Message is
                // announced.
                Name = ModelLocalization.Localize("SimpleAlert_MessageType_" + m_Message, 
                    null);
                RaisePropertyChanged(MessagePropertyName);
            }
        }
    }
}
