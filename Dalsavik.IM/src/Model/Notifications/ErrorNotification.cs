/*
 * Generic base for error notifications, where TError must implement IError. The error is stored
 * once and returned by Error. AudioErrorNotification narrows the type to IAudioError.
 */
using Dalsavik.IM.Model.Domain.Error;

namespace Dalsavik.IM.Model.Notifications
{
    public class ErrorNotification<TError> : INotification where TError : IError
    {
        private readonly TError m_error;

        public ErrorNotification(TError error)
        {
            m_error = error;
        }

        public TError Error
        {
            get { return m_error; }
        }
    }

    public class AudioErrorNotification : ErrorNotification<IAudioError>
    {
        public AudioErrorNotification(IAudioError error) : base(error){}

    }
}
