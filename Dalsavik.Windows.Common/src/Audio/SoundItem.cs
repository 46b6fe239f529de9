/*
 * Loads one sound file into a separate DirectSound buffer for each given device, and plays, loops
 * or stops all of those buffers together. Play, PlayLoop and Stop only queue work onto one
 * dispatcher thread that every instance shares, so they return before anything happens. IsPlaying
 * and Dispose act on the buffers directly on the caller's thread. FindSound maps a Sounds value to
 * a file in the Audio folder next to the executable. The static constructor sets up the shared
 * dispatcher and buffer description before any instance is built.
 */
using log4net;
using Microsoft.DirectX.DirectSound;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Threading;
using Dalsavik.Tools.Threading;

namespace Dalsavik.Windows.Common.Audio
{
    public class SoundItem : IDisposable
    {
        static ILog _log = LogManager.GetLogger(typeof(SoundItem));
        /// <summary>
        /// Shared by every buffer this class creates. Only volume control is enabled, GlobalFocus
        /// keeps the sound audible while the application lacks input focus, and StaticBuffer asks
        /// for the whole file to be held in one buffer.
        /// </summary>
        static BufferDescription d = new BufferDescription();
        static CustomDispatcher m_dispatcher;
        public static CustomDispatcher Dispatcher
        {
            get { return m_dispatcher; }
        }

        static SoundItem()
        {
            // One named thread at above-normal priority serves all instances. Playback requests
            // from every SoundItem are therefore run one after another on it.
            m_dispatcher = new CustomDispatcher("AudioThread",
                System.Threading.ThreadPriority.AboveNormal);
            
            d.ControlPan = false;
            d.ControlVolume = true;
            d.ControlFrequency = false;
            d.ControlEffects = false;
            d.GlobalFocus = true;
            d.StaticBuffer = true;
        }

        /// <summary>
        /// Static, so it stops the thread shared by every SoundItem, not just one.
        /// </summary>
        public static void StopDispatcher()
        {
            m_dispatcher.Stop();
        }
        
        /// <summary>
        /// Each device gets its own stream and buffer built from the same file. An empty device
        /// list gives an item with no buffers: playing it does nothing and IsPlaying is false. If
        /// the file cannot be opened or decoded, the exception reaches the caller.
        /// </summary>
        public SoundItem(List<Device> devices, Sounds sound)
        {
            Sound = sound;
            // A Sounds value with no case in FindSound yields a path naming the folder rather than
            // a file, so the open below throws.
            string file = FindSound(sound);
            foreach (Device device in devices)
            {
                var src = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                Microsoft.DirectX.DirectSound.Buffer buf = new Microsoft.DirectX.DirectSound.Buffer(src, d, device);
                m_buffers.Add(buf);
            }
        }

        /// <summary>
        /// True as soon as any buffer reports playing. A buffer whose status query throws is logged
        /// and counted as not playing. Play is queued, so until the dispatcher runs it this still
        /// reads false.
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                foreach (var buff in m_buffers)
                {
                    try
                    {
                        if (buff.Status.Playing)
                            return true;
                    }
                    catch (Exception fail)
                    {
                        _log.Error("IsPlaying failed", fail);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// One buffer per device, filled by the constructor and never changed afterwards.
        /// </summary>
        List<Microsoft.DirectX.DirectSound.Buffer> m_buffers = new List<Microsoft.DirectX.DirectSound.Buffer>();

        public void Play()
        {
            foreach (var buff in m_buffers)
            {
                // Each buffer is queued separately. The Disposed check inside the lambda covers a
                // Dispose that ran on another thread after the work was queued.
                m_dispatcher.BeginInvoke(() =>
                            {
                                try
                                {
                                    if (!buff.Disposed)
                                    {
                                        // Rewinding first makes a repeated Play restart the sound
                                        // from its beginning, even if it was still sounding.
                                        buff.SetCurrentPosition(0);
                                        buff.Play(0, BufferPlayFlags.Default);
                                    }
                                    
                                }
                                catch (Exception fail)
                                {
                                    _log.Error("Play failed", fail);
                                }
                            }, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Same as Play but with the Looping flag, so the buffer keeps repeating until Stop or
        /// Dispose.
        /// </summary>
        public void PlayLoop()
        {
            foreach (var buff in m_buffers)
            {
                try
                {
                    // Any exception raised while queuing is swallowed by the outer catch, so the
                    // remaining buffers are still queued.
                    m_dispatcher.BeginInvoke(() =>
                    {
                        try
                        {
                            if (!buff.Disposed)
                            {
                                buff.SetCurrentPosition(0);
                                buff.Play(0, BufferPlayFlags.Looping);
                            }
                        }
                        catch (Exception fail)
                        {
                            _log.Error("PlayLoop failed", fail);
                        }
                    }, DispatcherPriority.Normal);
                }
                catch { }
            }
        }

        public void Stop()
        {
            foreach (var buff in m_buffers)
            {
                try
                {
                    // Unlike the play lambdas there is no Disposed check here. A Stop that throws
                    // on a buffer is caught and logged.
                    m_dispatcher.BeginInvoke(() =>
                    {
                        try
                        {
                            buff.Stop();
                        }
                        catch (Exception fail)
                        {
                            _log.Error("Stop failed", fail);
                        }
                    }, DispatcherPriority.Normal);
                }
                catch { }
            }
        }

        /// <summary>
        /// The path is built from the directory of the process's main module, not the working
        /// directory. Example: Sounds.Notification gives that directory plus "\Audio\Notifs.wav", a
        /// file name that differs from the enum name.
        /// </summary>
        public static string FindSound(Sounds sound)
        {
            string soundFileName = null;

            switch (sound)
            {
                case Sounds.Call:
                    soundFileName = "Audio\\Call.wav";
                    break;
                case Sounds.Calling:
                    soundFileName = "Audio\\Calling.wav";
                    break;
                case Sounds.EndCall:
                    soundFileName = "Audio\\EndCall.wav";
                    break;
                case Sounds.Login:
                    soundFileName = "Audio\\Login.wav";
                    break;
                case Sounds.Notification:
                    soundFileName = "Audio\\Notifs.wav";
                    break;
                case Sounds.LeaveConference:
                    soundFileName = "Audio\\LeaveConference.wav";
                    break;
                case Sounds.EnterConference:
                    soundFileName = "Audio\\EnterConference.wav";
                    break;
                case Sounds.Error:
                    soundFileName = "Audio\\Error.wav";
                    break;
                case Sounds.CallAnswerLater:
                    soundFileName = "Audio\\CallAnswerLater.wav";
                    break;
                case Sounds.CallDecline:
                    soundFileName = "Audio\\CallDecline.wav";
                    break;
                case Sounds.Whisper:
                    soundFileName = "Audio\\Whisper.wav";
                    break;
                case Sounds.ExitWhisper:
                    soundFileName = "Audio\\ExitWhisper.wav";
                    break;
                case Sounds.Mute:
                    soundFileName = "Audio\\Mute.wav";
                    break;
                case Sounds.UnMute:
                    soundFileName = "Audio\\UnMute.wav";
                    break;
            }

            string filename = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName)
                              + "\\" + soundFileName;
            return filename;
        }

        /// <summary>
        /// The key SoundsManager uses to find and remove looped items.
        /// </summary>
        public Sounds Sound { get; private set; }

        /// <summary>
        /// Stops and disposes synchronously on the caller's thread, not through the dispatcher.
        /// Exceptions are swallowed per buffer, so one failure does not stop the rest from being
        /// released.
        /// </summary>
        public void Dispose()
        {
            foreach (var buff in m_buffers)
            {
                if (buff != null)
                {
                    try
                    {
                        buff.Stop();
                        buff.Dispose();
                    }
                    catch { }
                }
            }
        }
    }
}
