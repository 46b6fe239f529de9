/*
 * Two headset modes; Normal is the zero value and therefore the default.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum HeadsetMode
    {
        Normal,
        Closed,
    }

}
