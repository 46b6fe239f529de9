/*
 * Immutable notification that pairs a message string with a DateTime. Both are assigned in the
 * constructor and exposed through read-only properties, and nothing checks the message for null or
 * empty.
 */
using System;

namespace Dalsavik.IM.Model.Notifications
{
    public class MessageNotification : INotification
    {
        private readonly string m_message;
        private readonly DateTime m_date;

        public MessageNotification(string message, DateTime date)
        {
            m_message = message;
            m_date = date;
        }

        public string Message
        {
            get { return m_message; }
        }

        public DateTime Date
        {
            get { return m_date; }
        }
    }
}
