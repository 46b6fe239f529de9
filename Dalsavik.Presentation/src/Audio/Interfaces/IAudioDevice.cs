/*
 * Describes one audio endpoint: its identity, state, form factor, data flow direction, role,
 * current level and mute flag, plus factories for a level monitor and a calibrator.
 */
using System;
using Dalsavik.Presentation.Audio.Types;
using NAudio.CoreAudioApi;

namespace Dalsavik.Presentation.Audio.Interfaces
{
    public interface IAudioDevice
    {
        Guid Id { get; }
        string FullID { get; }
        DeviceState State { get; set; }
        string Name { get; }
        string DeviceName { get; }
        EndpointFormFactor FormFactor { get; }
        DataFlow Type { get; }
        Role Role { get; }
        IAudioMonitor GetMonitor();
        IAudioCalibrator GetCalibrator();
        float CurentLevel { get; }
        bool Muted { get; }
    }
}
