namespace Dalsavik.Windows.Common.Audio
{
    /// <summary>
    /// Render devices a sound plays on: the communication device, the media device or both.
    /// Phone is the communication device, Default the media device.
    /// </summary>
    public enum PlayOn
    {
        comm,
        media,
        both,
        Phone = comm,
        Default = media,
    }
}
