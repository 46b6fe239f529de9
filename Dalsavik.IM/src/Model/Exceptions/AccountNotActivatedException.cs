/*
 * Carries no message or data; callers tell it apart by type alone.
 */
namespace Dalsavik.IM.Model.Exceptions
{
    public class AccountNotActivatedException : IMException
    {
        public AccountNotActivatedException()
        {
        }
    }
}
