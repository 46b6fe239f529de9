namespace Dalsavik.IM.API
{
    /// <summary>
    /// Settings service; it has no members.
    /// </summary>
    public interface ISettingsService
    {
    }
}
