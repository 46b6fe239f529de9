/*
 * Notification that carries a badge count together with its BadgeType. Both values are fixed at
 * construction.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class BadgeNotification : INotification
    {
        private readonly int m_value;
        private readonly BadgeType m_Type;

        public BadgeNotification(BadgeType type, int value)
        {
            m_value = value;
            m_Type = type;
        }

        /// <summary>
        /// This property is private, so code outside the class can read only Value, never the badge
        /// type.
        /// </summary>
        private BadgeType Type
        {
            get { return m_Type; }
        }

        public int Value
        {
            get { return m_value; }
        }
    }
}
