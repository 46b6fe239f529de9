// Stands in for the dalsavik layer of the native WebRTC module that 006's Wrapper holds pointers to.
// The types are opaque; Module1's entry points are what works on them.
namespace dalsavik
{
    public struct FactoryOwner
    {
    }

    public struct StreamOwner
    {
    }

    public struct Connections
    {
    }

    public struct AudioManager
    {
    }

    public struct VoEObserver
    {
    }

    public enum DeviceType
    {
        k_DEVICE_TYPE_NONE
    }
}
