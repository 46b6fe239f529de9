using System;
using Dalsavik.Presentation.Audio.Interfaces;
using NAudio.CoreAudioApi;

namespace Dalsavik.Presentation.Audio
{
    /// <summary>
    /// Records from the capture endpoint while it monitors it: the calibration is done once the
    /// voice reaches SpeechLevel, and fails when it has not within Timeout. Either callback runs
    /// once, on a pool thread; Stop ends the recording.
    /// </summary>
    public class WasapiAudioCalibrator : WasapiAudioMonitor, IAudioCalibrator
    {
        private const float SpeechLevel = 0.1f;
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private WasapiCapture m_Capture;
        private DateTime m_StartTime;
        private bool m_Ended;

        public WasapiAudioCalibrator(MMDevice device)
            : base(device)
        {
        }

        public Action CalibrationDone { get; set; }
        public Action CalibrationFailed { get; set; }

        public override void Start()
        {
            m_Ended = false;
            m_StartTime = DateTime.UtcNow;
            m_Capture = new WasapiCapture(m_Device);
            m_Capture.StartRecording();
            base.Start();
        }

        public override void Stop()
        {
            base.Stop();
            if (m_Capture != null)
            {
                m_Capture.StopRecording();
                m_Capture.Dispose();
                m_Capture = null;
            }
        }

        protected override void OnLevel(float level)
        {
            base.OnLevel(level);
            if (m_Ended)
                return;

            Action result = null;
            if (level >= SpeechLevel)
                result = CalibrationDone;
            else if (DateTime.UtcNow - m_StartTime > Timeout)
                result = CalibrationFailed;
            else
                return;

            m_Ended = true;
            if (result != null)
                result();
        }
    }
}
