/*
 * Requires a message; there is no parameterless or wrapping constructor.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class InvalidTokenException : IMException
    {
        public InvalidTokenException(string message) : base(message)
        {
        }
    }
}
