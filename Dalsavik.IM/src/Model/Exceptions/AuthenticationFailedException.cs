/*
 * Holds no extra data; its message is the base Exception default.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class AuthenticationFailedException : IMException
    {
        public AuthenticationFailedException()
        {
        }
    }
}
