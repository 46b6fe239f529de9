/*
 * Extends the audio level monitor with callbacks that signal calibration success or failure.
 */
using System;


namespace Dalsavik.Presentation.Audio.Interfaces
{
    public interface IAudioCalibrator : IAudioMonitor
    {
        Action CalibrationDone { get; set; }
        Action CalibrationFailed { get; set; }
    }
}
