/*
 * No message or cause can be given; only the type is informative.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class TimeOutException : IMException
    {
        public TimeOutException()
        {
        }
    }
}
