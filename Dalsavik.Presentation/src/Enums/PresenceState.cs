/*
 * Presence states and proxy choices; ProxyMode starts at Unset, so an uninitialized value reads as
 * Unset.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum PresenceState
    {
        OnLine,
        Away,
        DnD,
        OffLine,
        Hidden
    }

    public enum ProxyConnection
    {
        Direct,
        Proxy,
    }

    public enum ProxyMode
    {
        Unset,
        Automatic,
        Manual
    }

    public enum ProxyProtocol
    {
        Socks5 = 1080,
        Http = 80
    }
}
