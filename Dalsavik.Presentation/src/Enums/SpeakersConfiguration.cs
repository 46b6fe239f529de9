/*
 * Output setup choices: a headset or stereo speakers.
 */
namespace Dalsavik.Presentation.Enums
{
    public enum SpeakersConfiguration
    {
        Headset,
        StereoSpeakers,
    }
}
