using Dalsavik.Media.Settings;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Audio settings shared by the conferences.
    /// </summary>
    public interface IAudioService
    {
        IAudioSettings CurrentSettings { get; set; }
    }
}
