/*
 * Has FACEBOOK as its only member, and so its default value.
 */
namespace Dalsavik.IM.Model.Domain
{
    public enum SocialNetworkType
    {
        FACEBOOK
    }
}
