namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Codec quality, ordered from worst to best: callers compare values with &lt; and &gt;.
    /// </summary>
    public enum ConferenceQuality
    {
        PSTN = 0,
        ULTRA_LOW = 1,
        LOW = 2,
        MEDIUM = 3,
        HIGH = 4,
        ULTRA_HIGH = 5
    }
}
