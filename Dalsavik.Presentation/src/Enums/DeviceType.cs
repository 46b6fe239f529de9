/*
 * Client platform kinds, with explicit values that keep each number fixed even if members are
 * reordered.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum DeviceType
    {
        Windows = 0,
        Iphone = 1,
        Android = 2,
        Pstn = 3,
        Mac = 4,
    }
}
