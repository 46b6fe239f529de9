/*
 * Carries one string as an INotification payload, fixed at construction.
 */
namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable single string payload.
    /// </summary>
    public class StringNotification : INotification
    {
        private readonly string m_value;

        public StringNotification(string value)
        {
            // A null or empty string is kept as it is.
            m_value = value;
        }

        public string Value
        {
            get { return m_value; }
        }
    }
}
