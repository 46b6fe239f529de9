/*
 * Opens DirectSound devices for the currently selected communication and media render devices, and
 * plays sounds on them either as one-shot events or as loops keyed by sound. A single lock guards
 * the three device maps and both sound collections. A repeating 10-second timer disposes items
 * that have stopped playing. m_BothDevices holds every opened device and is the only map whose
 * devices get disposed. ReloadDevices disposes every sound, then every device, and then reopens
 * devices from the view model's current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using log4net;
using System.Timers;
using Microsoft.DirectX.DirectSound;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.Common.Audio
{
    public class SoundsManager : IDisposable
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetDesktopWindow();

        static ILog _log = LogManager.GetLogger(typeof(SoundsManager));
        System.Timers.Timer m_cleanTimer;

        /// <summary>
        /// One-shot sounds stay here until a timer tick finds them not playing.
        /// </summary>
        List<SoundItem> m_EventSounds = new List<SoundItem>();
        /// <summary>
        /// Holds at most one looped item per Sounds value.
        /// </summary>
        Dictionary<Sounds,SoundItem> m_LoopSounds = new Dictionary<Sounds, SoundItem>();

        Object m_lock = new object();

        Dictionary<Guid, Device> m_CommunicationDevices = new Dictionary<Guid, Device>();
        Dictionary<Guid, Device> m_MediDevices = new Dictionary<Guid, Device>();
        /// <summary>
        /// Union of the communication and media devices. A device selected for both roles appears
        /// once, as one Device instance.
        /// </summary>
        Dictionary<Guid, Device> m_BothDevices = new Dictionary<Guid, Device>();
        
        
        public SoundsManager()
        {
            CreateDevices();

            // 10 * 1000 ms gives a tick every 10 seconds, repeating because AutoReset is true.
            // Elapsed runs on a thread-pool thread, which is why t_Elapsed takes the lock.
            m_cleanTimer = new System.Timers.Timer(10 * 1000);
            m_cleanTimer.AutoReset = true;
            m_cleanTimer.Elapsed += new ElapsedEventHandler(t_Elapsed);
            m_cleanTimer.Start();
        }

        /// <summary>
        /// Duplicate ids are ignored. Every device enters the union map, plus the map for its role.
        /// </summary>
        void addDevice(Guid id, Device d, PlayOn t)
        {
            if (!m_BothDevices.ContainsKey(id))
            {
                m_BothDevices.Add(id, d);
            }

            if (t == PlayOn.comm && !m_CommunicationDevices.ContainsKey(id))
            {
                m_CommunicationDevices.Add(id, d);
            }

            if (t == PlayOn.media && !m_MediDevices.ContainsKey(id))
            {
                m_MediDevices.Add(id, d);
            }
        }

        void CreateDevice(Guid id, PlayOn t)
        {
            Device dev;
            lock (m_lock)
            {
                try 
	            {	        
                    // Reusing an already opened id makes the communication and media roles share
                    // one Device when both name the same hardware. The lock is re-entrant, so the
                    // call from CreateDevices, which already holds it, does not block.
                    if (!m_BothDevices.TryGetValue(id, out dev))
                    {
                        dev = new Device(id);
                        dev.SetCooperativeLevel(GetDesktopWindow(), CooperativeLevel.Priority);
                    }
                    addDevice(id, dev, t);
	            }
	            catch (Exception fail)
	            {
                    // On failure the device is not added, so sounds for that role play on no
                    // device.
                    _log.Error("Sound player CreateDevice " + id + "failed", fail);
	            }
            }
        }

        void CreateDevices()
        {
            lock (m_lock)
            {
                var vm = ViewModelLocator.Instance.AudioDevices;

                if (vm.CurrentRenderCommunicationDevice != null)
                {
                    CreateDevice(vm.CurrentRenderCommunicationDevice.Id, PlayOn.comm);
                }

                if (vm.CurrentRenderMediaDevice != null)
                {
                    CreateDevice(vm.CurrentRenderMediaDevice.Id, PlayOn.media);
                }
            }
        }

        /// <summary>
        /// Sounds are disposed before devices because their buffers were created on those devices.
        /// The role maps are only cleared, since their devices are disposed through the union map.
        /// </summary>
        void ClearDevices()
        {
            lock (m_lock)
            {
                foreach (var sound in m_LoopSounds.Values)
                    sound.Dispose();
                m_LoopSounds.Clear();

                foreach (var sound in m_EventSounds)
                    sound.Dispose();
                m_EventSounds.Clear();

                m_CommunicationDevices.Clear();
                m_MediDevices.Clear();

                foreach (var dev in m_BothDevices.Values)
                    dev.Dispose();
                m_BothDevices.Clear();
            }
        }

        public void ReloadDevices()
        {
            ClearDevices();
            CreateDevices();
        }
        
        void t_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (m_lock)
            {
                // ToList takes a snapshot, so items can be removed from the collection while
                // looping over it.
                foreach (var sound in m_EventSounds.Where(b => !b.IsPlaying).ToList())
                {
                    m_EventSounds.Remove(sound);
                    sound.Dispose();
                }

                // Loops repeat until stopped, so this mainly removes loops that were stopped or
                // failed to start.
                foreach (var sound in m_LoopSounds.Values.Where(b => !b.IsPlaying).ToList())
                {
                    m_LoopSounds.Remove(sound.Sound);
                    sound.Dispose();
                }
            }
        }

        /// <summary>
        /// Communication devices are the default. A failure while creating the sound, such as a
        /// missing file, is logged and nothing is added.
        /// </summary>
        public void PlayEvent(Sounds sound, PlayOn interfaces = PlayOn.comm)
        {
            try
            {
                var snd = CreateSound(interfaces,sound);
                lock (m_lock)
                {
                    m_EventSounds.Add(snd);
                }
                snd.Play();
            }
            catch(Exception fail)
            {
                _log.Error("Sound player failed",fail);
            }
        }

        public void PlayLoop(Sounds sound, PlayOn interfaces = PlayOn.comm)
        {
            SoundItem item = null;
            lock (m_lock)
            {
                try
                {
                    // A second request for a sound that is already registered does nothing, even
                    // if it names different devices. item then stays null.
                    if (!m_LoopSounds.ContainsKey(sound))
                    {
                        item = CreateSound(interfaces, sound);
                        m_LoopSounds.Add(sound,item);
                    }
                }
                catch (Exception fail)
                {
                    _log.Error("Sound player failed", fail);
                }
            }

            // Playback is queued outside the lock.
            if (item != null)
            {
                item.PlayLoop();
            }
        }

        private SoundItem CreateSound(PlayOn interfaces, Sounds sound)
        {
            // Copies the current device values into a list. A PlayOn value outside the three cases
            // leaves devices null, so building the SoundItem throws and the caller logs the error.
            List<Device> devices = null;
            switch (interfaces)
            {
                case PlayOn.comm:
                    devices = m_CommunicationDevices.Values.ToList();
                    break;
                case PlayOn.media:
                    devices = m_MediDevices.Values.ToList();
                    break;
                case PlayOn.both:
                    devices = m_BothDevices.Values.ToList();
                    break;
            }
            return new SoundItem(devices,sound);
        }

        /// <summary>
        /// Removed at once rather than left for the timer; the buffers are stopped and disposed
        /// at once.
        /// </summary>
        public void StopLoop(Sounds sound)
        {
            lock (m_lock)
            {
                SoundItem item;
                // A sound with no registered loop is ignored.
                if (m_LoopSounds.TryGetValue(sound, out item))
                {
                    item.Stop();
                    m_LoopSounds.Remove(sound);
                    item.Dispose();
                }
            }
        }

        public void Dispose()
        {
            // The timer is stopped first so no new tick starts. ClearDevices takes the lock, so it
            // waits for any tick already in progress.
            m_cleanTimer.Stop();
            ClearDevices();
        }
    }
}
