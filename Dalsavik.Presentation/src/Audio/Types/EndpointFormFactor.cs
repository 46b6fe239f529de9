/*
 * Kinds of audio endpoint hardware. Members take implicit values from 0, so
 * EndpointFormFactor_enum_count gets 11, the number of real kinds declared before it.
 */
namespace Dalsavik.Presentation.Audio.Types
{
    public enum EndpointFormFactor
    {
        /// <summary>
        /// Connection to remote network
        /// </summary>
        RemoteNetworkDevice,
        Speakers,
        LineLevel,
        Headphones,
        Microphone,
        Headset,
        Handset,
        UnknownDigitalPassthrough,
        SPDIF,
        DigitalAudioDisplayDevice,
        UnknownFormFactor,
        EndpointFormFactor_enum_count,
    }
}
