/*
 * Base profile plus ProfileType, which is Dalsavik, External or Demo.
 */
namespace Dalsavik.IM.Model.Domain
{
    public interface IShortProfile : IBaseProfile
    {
        ProfileType Type { get; }
    }
}
