/*
 * Kind reported by IShortProfile.Type for a base profile.
 */
namespace Dalsavik.IM.Model.Domain
{
    public enum ProfileType
    {
        Dalsavik,
        External,
        Demo
    }
}
