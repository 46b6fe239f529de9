/*
 * Whether a favorite entry stands for one contact or a group.
 */
namespace Dalsavik.IM.Model.Domain
{
    public enum FavoriteType
    {
        Contact,
        Group
    }
}
