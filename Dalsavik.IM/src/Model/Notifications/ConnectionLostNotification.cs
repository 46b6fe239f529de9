/*
 * ErrorNotification narrowed to IConnectionLost; it passes the error straight to the base class.
 */
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Notifications
{
    public class ConnectionLostNotification : ErrorNotification<IConnectionLost>
    {
        public ConnectionLostNotification(IConnectionLost error) : base(error)
        {
        }
    }
}
