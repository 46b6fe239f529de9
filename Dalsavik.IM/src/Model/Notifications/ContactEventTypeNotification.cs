/*
 * Notification that carries a settable ContactEventType value named NewType.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class ContactEventTypeNotification : INotification
    {
        public ContactEventType NewType { get; set; }
    }
}
