/*
 * Each number comes in local and normalized form; IsValidable is separate from Validated.
 */
namespace Dalsavik.IM.Model.Domain
{
    public interface IPhoneNumber
    {
        string LocalPhoneNumber { get; }
        string NormalizedPhoneNumber { get; }
        bool Validated { get; }
        bool IsDefault { get; }
        bool IsValidable { get; }
    }
}
