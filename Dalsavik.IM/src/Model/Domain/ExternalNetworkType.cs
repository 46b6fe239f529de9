/*
 * Network names carried by link errors such as AlreadyLinkedNetworkException.
 */
namespace Dalsavik.IM.Model.Domain
{
    public enum ExternalNetworkType
    {
        DALSAVIK,
        ADDRESS_BOOK,
        FACEBOOK,
        GOOGLE,
        LINKEDIN,
        TWITTER,
        YAHOO
    }
}
