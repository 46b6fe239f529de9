/*
 * Read-only view of an address, implemented by Email and listed by IUserProfile.Emails.
 */
namespace Dalsavik.IM.Model.Domain
{
    public interface IEmail
    {
        string Address { get; }
        bool Validated { get; }
        bool IsDefault { get; }
    }
}
