/*
 * Plays application sounds on the user's chosen communication and media render endpoints. Devices
 * are read from the audio settings into three maps keyed by id: communication, media, and their
 * union. PlayEvent builds a new item on each call, plays it once, then queues removal of finished
 * items on the audio dispatcher. PlayLoop keeps at most one looping item per Sounds value until
 * StopLoop. m_lock guards the maps and both item collections. ReloadDevices disposes every item,
 * loops included, and rebuilds the maps from the current settings.
 */
using log4net;
using NAudio.CoreAudioApi;
using Dalsavik.Presentation.Enums;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.Common.Audio
{
    public class WasapiSoundsManager : IDisposable, ISoundsManager
    {
        static ILog _log = LogManager.GetLogger(typeof(WasapiSoundsManager));
        /// <summary>
        /// One-shot items. The list grows with each PlayEvent and is pruned by
        /// RemoveFinishedEvents.
        /// </summary>
        List<WasapiSoundItem> m_EventSounds = new List<WasapiSoundItem>();
        /// <summary>
        /// A PlayLoop for a sound already present here is ignored, so a sound never loops twice at
        /// once.
        /// </summary>
        Dictionary<Sounds, WasapiSoundItem> m_LoopSounds = new Dictionary<Sounds, WasapiSoundItem>();
        /// <summary>
        /// The lock is reentrant, so CreateDevices can hold it while CreateDevice takes it again.
        /// </summary>
        private object m_lock = new object();
        Dictionary<Guid, MMDevice> m_CommunicationDevices = new Dictionary<Guid, MMDevice>();
        Dictionary<Guid, MMDevice> m_MediDevices = new Dictionary<Guid, MMDevice>();
        /// <summary>
        /// Union of both roles. When the communication and media settings name the same endpoint,
        /// it is stored once, so PlayOn.both plays on it once.
        /// </summary>
        Dictionary<Guid, MMDevice> m_BothDevices = new Dictionary<Guid, MMDevice>();
        MMDeviceEnumerator m_enumerator = new MMDeviceEnumerator();

        public WasapiSoundsManager()
        {
            CreateDevices();
        }

        /// <summary>
        /// The communication device is added before the media device. A role with no device set is
        /// skipped.
        /// </summary>
        private void CreateDevices()
        {
            lock (m_lock)
            {              
                var userAudioDevices = ViewModelLocator.Instance.AudioDevices;
                if (userAudioDevices.CurrentRenderCommunicationDevice != null)
                {
                    CreateDevice(userAudioDevices.CurrentRenderCommunicationDevice.Id, PlayOn.comm);
                }
                if (userAudioDevices.CurrentRenderMediaDevice != null)
                {
                    CreateDevice(userAudioDevices.CurrentRenderMediaDevice.Id, PlayOn.media);
                }

            }
        }

        /// <summary>
        /// Failures are logged per device, so a failing communication device does not prevent the
        /// media device from being added.
        /// </summary>
        private void CreateDevice(Guid id, PlayOn t)
        {
            lock (m_lock)
            {
                try
                {
                    addDevice(id, t);                    
                }
                catch (Exception ex)
                {
                    _log.Error("Sound player CreateDevice " + id + "failed", ex);
                }
            }
        }


        /// <summary>
        /// Items are disposed before the maps are cleared.
        /// </summary>
        private void ClearDevices()
        {
            lock (m_lock)
            {                
                foreach(var si in m_LoopSounds.Values)
                {
                    si.Dispose();
                }
                m_LoopSounds.Clear();
                foreach(var si in m_EventSounds)
                {
                    si.Dispose();
                }
                m_EventSounds.Clear();
                
                m_CommunicationDevices.Clear();
                m_MediDevices.Clear();
                m_BothDevices.Clear();
            }
        }

        /// <summary>
        /// Looping sounds are disposed and are not restarted on the new devices; a later PlayLoop
        /// creates them again.
        /// </summary>
        public void ReloadDevices()
        {
            ClearDevices();
            CreateDevices();
        }


        /// <summary>
        /// GetDevice blocks for up to one second on the audio thread. A null result, whether no
        /// match or a timeout, leaves the device out of every map without logging.
        /// </summary>
        private void addDevice(Guid id, PlayOn t)
        {
            MMDevice dev = WasapiPlayer.GetDevice(id);
            if (dev == null)
                return;
          
            if (!m_BothDevices.ContainsKey(id))
            {
                m_BothDevices.Add(id, dev);
            }
            if (t == PlayOn.comm)
            {
                if (!m_CommunicationDevices.ContainsKey(id))
                {
                    m_CommunicationDevices.Add(id, dev);
                }
            }
            if (t == PlayOn.media)
            {
                if (!m_MediDevices.ContainsKey(id))
                {
                    m_MediDevices.Add(id, dev);
                }
            }

        }



        /// <summary>
        /// Any failure while creating or starting the sound is logged and swallowed. The sound
        /// plays on communication devices unless another PlayOn value is given.
        /// </summary>
        public void PlayEvent(Sounds sound, PlayOn interfaces = PlayOn.comm)
        {
            //create the sound must be done on the thrad of player:

            try
            {
                var w = CreateSound(interfaces, sound);               
                lock (m_lock)
                {
                    m_EventSounds.Add(w);

                }

                w.Play();
                // Queued behind the plays of the earlier items, so an item that is not playing by
                // then has finished; it is removed and disposed to free its output.
                WasapiPlayer.Dispatcher.BeginInvoke(RemoveFinishedEvents);


            }
            catch (Exception ex)
            {
                _log.Error("Sound player failed", ex);
            }
        }

        private void RemoveFinishedEvents()
        {
            // Runs on the audio thread, which a reload holding the lock waits for, so a busy lock
            // leaves the pruning to the next event.
            if (!Monitor.TryEnter(m_lock))
                return;
            try
            {
                // ToList takes a snapshot of the finished items, so removing them from
                // m_EventSounds does not disturb the enumeration.
                foreach (var done in m_EventSounds.Where(s => !s.IsPlaying).ToList())
                {
                    m_EventSounds.Remove(done);
                    done.Dispose();
                }
            }
            finally
            {
                Monitor.Exit(m_lock);
            }
        }

        /// <summary>
        /// sir is non-null only when a new item was created, so calling this for a sound that is
        /// already looping neither restarts it nor creates a second one. Playback starts after the
        /// lock is released.
        /// </summary>
        public void PlayLoop(Sounds sound, PlayOn interfaces = PlayOn.comm)
        {
            var sir = default(WasapiSoundItem);
            lock (m_lock)
            {
                try
                {
                    if (!this.m_LoopSounds.ContainsKey(sound))
                    {
                        sir = CreateSound(interfaces, sound);
                        m_LoopSounds.Add(sound, sir);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("Sound player failed", ex);
                }
            }
            if (sir != null)
                sir.PlayLoop();
        }

        /// <summary>
        /// The map values are copied into a new list, so the item keeps its devices even after a
        /// reload clears the maps.
        /// </summary>
        private WasapiSoundItem CreateSound(PlayOn interfaces, Sounds sound)
        {
            List<MMDevice> devices = null;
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

            return new WasapiSoundItem(devices, sound);
        }

        /// <summary>
        /// A sound that is not looping is ignored.
        /// </summary>
        public void StopLoop(Sounds sound)
        {
            WasapiSoundItem w;
            lock (m_lock)
            {
                if (this.m_LoopSounds.TryGetValue(sound, out w))
                {
                    // The loop is stopped, removed and disposed so its players release their
                    // file and output.
                    w.Stop();
                    this.m_LoopSounds.Remove(sound);
                    w.Dispose();
                }
            }

        }
        /// <summary>
        /// Disposes all sounds and clears the maps. The shared audio dispatcher is left running.
        /// </summary>
        public void Dispose()
        {
            ClearDevices();
        }
    }

}
