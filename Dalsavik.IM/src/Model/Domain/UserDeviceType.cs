namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Device a conference user is connected from; UNKNOWN until the server tells.
    /// </summary>
    public enum UserDeviceType
    {
        UNKNOWN,
        Windows,
        Iphone,
        Android,
        Pstn,
        Mac
    }
}
