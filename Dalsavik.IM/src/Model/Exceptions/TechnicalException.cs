/*
 * Only constructor takes a message, which becomes Exception.Message.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class TechnicalException : IMException
    {
        public TechnicalException(string message) : base(message)
        {
        }
    }
}
