/*
 * Immutable notification that carries one DateTime value, assigned in the constructor and exposed
 * through Date.
 */
using System;

namespace Dalsavik.IM.Model.Notifications
{
    public class DateTimeNotification : INotification
    {
        private readonly DateTime m_date;

        public DateTimeNotification(DateTime date)
        {
            m_date = date;
        }

        public DateTime Date
        {
            get { return m_date; }
        }
    }
}
