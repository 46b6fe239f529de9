/*
 * ErrorNotification typed to DefaultError; it passes the given error unchanged to the base
 * constructor.
 */
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Notifications
{
    public class DefaultErrorNotification : ErrorNotification<DefaultError>
    {
        public DefaultErrorNotification(DefaultError error) : base(error)
        {
        }
    }
}
