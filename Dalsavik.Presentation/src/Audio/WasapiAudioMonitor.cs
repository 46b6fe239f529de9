/*
 * A subclass hooks in by overriding Start, Stop and OnLevel; readings flow only after Start, and
 * Stop may be called more than once.
 */
using System;
using System.Threading;
using Dalsavik.Presentation.Audio.Interfaces;
using NAudio.CoreAudioApi;

namespace Dalsavik.Presentation.Audio
{
    /// <summary>
    /// Reads the endpoint's peak level every RefreshRate milliseconds between Start and Stop and
    /// hands it to Update, on a pool thread.
    /// </summary>
    public class WasapiAudioMonitor : IAudioMonitor
    {
        protected readonly MMDevice m_Device;
        private Timer m_Timer;

        public WasapiAudioMonitor(MMDevice device)
        {
            m_Device = device;
            RefreshRate = 50;
        }

        public int RefreshRate { get; set; }

        public Action<float> Update { get; set; }

        public virtual void Start()
        {
            // A due time of 0 takes the first reading at once; RefreshRate is read only here, so
            // changing it affects only the next Start.
            m_Timer = new Timer(Tick, null, 0, RefreshRate);
        }

        public virtual void Stop()
        {
            // Exchange takes the timer and leaves null in one step, so repeated or concurrent Stop
            // calls dispose it only once.
            var timer = Interlocked.Exchange(ref m_Timer, null);
            if (timer != null)
            {
                timer.Dispose();
            }
        }

        protected virtual void OnLevel(float level)
        {
            // Update is copied to a local so that clearing it on another thread between the check
            // and the call cannot lead to a null call.
            var update = Update;
            if (update != null)
            {
                update(level);
            }
        }

        private void Tick(object state)
        {
            OnLevel(m_Device.AudioMeterInformation.MasterPeakValue);
        }
    }
}
