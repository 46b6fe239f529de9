/*
 * Plays one audio file on one render endpoint and runs all NAudio work on a single dispatcher
 * thread, which the static constructor creates and every instance shares. The constructors queue
 * creation of the reader and output on that thread. Play, PlayLoop, Stop and Dispose queue their
 * work behind it and return at once. GetDevice is the only blocking call: it waits up to one
 * second for the dispatcher to look up the endpoint. While Loop is set, the PlaybackStopped
 * handler restarts playback, and IsPlaying reads the player from the calling thread.
 */
using log4net;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Dalsavik.Tools.Threading;
using System;
using System.Linq;
using System.Threading;

namespace Dalsavik.Windows.Common.Audio
{


    public class WasapiPlayer : IDisposable
    {   /// <summary>
        /// CoreAudio endpoint device enumerator
        /// </summary>
        static MMDeviceEnumerator m_enumerator;

        /// <summary>
        /// Shared by every player and by GetDevice; StopDispatcher stops it for all instances at
        /// once.
        /// </summary>
        static CustomDispatcher m_dispatcher;

        /// <summary>
        /// Set and cleared only inside queued actions, so both stay null until the queued
        /// initialization has run.
        /// </summary>
        AudioFileReader m_file;
        IWavePlayer m_player;

        public static CustomDispatcher Dispatcher
        {
            get
            {
                return m_dispatcher;
            }
        }

        public static void StopDispatcher()
        {
            m_dispatcher.Stop();
        }

        /// <summary>
        /// Returns the active render endpoint whose ID contains the Guid's text, or null when none
        /// matches or when the lookup has not signalled within one second. The enumerator is
        /// created lazily, on the dispatcher thread.
        /// </summary>
        static internal MMDevice GetDevice(Guid id)
        {
            MMDevice device = null;
            // Auto-reset event that the queued lookup sets in its finally block, so the caller is
            // released even when the lookup throws.
            EventWaitHandle mutex = new EventWaitHandle(false, EventResetMode.AutoReset);
           
            m_dispatcher.BeginInvoke(() => {
                try
                {
                    if (m_enumerator == null)
                        m_enumerator = new MMDeviceEnumerator();

                    MMDeviceCollection all = m_enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
                    device = all.Where((d) => { return d.ID.Contains(id.ToString()); }).SingleOrDefault();
                }
                finally
                {
                    //unblock the calling thread.
                    mutex.Set();
                }
               }, System.Windows.Threading.DispatcherPriority.Normal);

            //Wait the answer
            mutex.WaitOne(1000);
            return device;
        }

        static WasapiPlayer(){
            //Create audio dipatcher for the sound system            
            m_dispatcher = new CustomDispatcher("AudioThread", ThreadPriority.AboveNormal);
        }

        /// <summary>
        /// Resolves the endpoint synchronously through GetDevice, so this constructor can block for
        /// up to one second before it queues initialization.
        /// </summary>
        public WasapiPlayer(Guid deviceId, string file)
        {
            IntiniPlayer(GetDevice(deviceId), file);          
        }

        public WasapiPlayer(MMDevice device, string file)
        {
            IntiniPlayer(device, file);
        }

        /// <summary>
        /// Queues creation of a shared-mode output with 300 ms latency and no event sync, then
        /// subscribes to its stop event. The method returns before any of this has run.
        /// </summary>
        private void IntiniPlayer(MMDevice device, string file)
        {
            m_dispatcher.BeginInvoke(() => {
                m_file = new AudioFileReader(file);                
                m_player = new WasapiOut(device, AudioClientShareMode.Shared, false,300);
                m_player.Init(m_file);
                m_player.PlaybackStopped += m_player_PlaybackStopped;
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }


        /// <summary>
        /// Stop clears Loop before it stops the output, so a stop requested through Stop is not
        /// followed by a restart.
        /// </summary>
        void m_player_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            if (this.Loop)
            {
                Play();
            }
        }

        public bool Loop { get; set; }

        public bool IsPlaying
        {
            get
            {
                // Is false until the queued initialization has run, and again after Dispose.
                return m_player != null && m_player.PlaybackState == PlaybackState.Playing;
            }
        }

        public void Play()
        {
            m_dispatcher.BeginInvoke(() => {
                if (m_player != null)
                {
                    // Rewinds the reader so each play, including a loop restart, starts from the
                    // beginning.
                    m_file.Position = 0;
                    m_player.Play();
                }
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }

        public void PlayLoop()
        {
            m_dispatcher.BeginInvoke(() => {                
                Loop = true;
                if (m_player != null)
                {
                    m_file.Position = 0;
                    m_player.Play();
                }
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }

        public void Stop()
        {
            m_dispatcher.BeginInvoke(() => {
                Loop = false;
                if (m_player != null)
                {
                    m_player.Stop();
                }
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Stop is queued first, so Loop is cleared and output stopped before disposal. Nulling the
        /// fields makes any later queued Play or Stop do nothing.
        /// </summary>
        public void Dispose()
        {
            Stop();
            m_dispatcher.BeginInvoke(() => {

                if (m_player != null)
                {
                    m_player.Dispose();
                    m_player = null;
                }
                if (m_file != null)
                {
                    m_file.Dispose();
                    m_file = null;
                }
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }
    }
}
