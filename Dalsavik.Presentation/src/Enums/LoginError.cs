/*
 * Login failure reasons; None is the zero value and means no error.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum LoginError
    {
        None,
        NoNetworkError,
        AccountNotActivatedError,
        BadloginError,
        ProxyError,
        TechnicalError,
        InvalidSession,
    }
}
