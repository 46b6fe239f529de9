/*
 * Immutable notification that wraps a single bool, set in the constructor and read back through
 * Value.
 */
namespace Dalsavik.IM.Model.Notifications
{
    public class BooleanNotification : INotification
    {
        private readonly bool m_value;

        public BooleanNotification(bool value)
        {
            m_value = value;
        }

        public bool Value
        {
            get { return m_value; }
        }
    }
}
