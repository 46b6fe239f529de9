/*
 * ErrorNotification typed to IMediaConnectionLost; it passes the error unchanged to the base
 * constructor.
 */
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Notifications
{
    public class MediaConnectionLostNotification : ErrorNotification<IMediaConnectionLost>
    {
        public MediaConnectionLostNotification(IMediaConnectionLost error) : base(error)
        {
        }
    }
}
