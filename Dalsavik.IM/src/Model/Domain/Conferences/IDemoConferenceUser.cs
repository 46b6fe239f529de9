/*
 * Demo conference participant whose profile can be read and replaced.
 */
namespace Dalsavik.IM.Model.Domain.Conferences
{
    public interface IDemoConferenceUser : IConferenceUser
    {
        IBaseProfile Profile { get; set; }
    }
}
