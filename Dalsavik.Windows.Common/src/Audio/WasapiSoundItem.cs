/*
 * Plays one sound file on several endpoints at once by holding one WasapiPlayer for each device.
 * FindSound maps a Sounds value to a wav file in an Audio folder next to the running executable.
 * The constructor builds a player for that file on every device given. Play, PlayLoop and Stop fan
 * out to every player, logging each failure and going on to the rest, so one broken device does
 * not silence the others. IsPlaying is true while any player reports playing.
 */
using log4net;
using NAudio.CoreAudioApi;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Dalsavik.Windows.Common.Audio
{
    public class WasapiSoundItem : IDisposable
    {
        static ILog _log = LogManager.GetLogger(typeof(WasapiSoundItem));
        /// <summary>
        /// One player per device, in the order of the device list. An empty device list gives an
        /// item that plays nothing and never reports playing.
        /// </summary>
        List<WasapiPlayer> m_players = new List<WasapiPlayer>();

        public WasapiSoundItem(List<MMDevice> devices, Sounds sound)
        {
            // The path is resolved once and shared by all players of this item.
            string file = FindSound(sound);
            WasapiPlayer player;
            foreach (MMDevice device in devices)
            {              
                player = new WasapiPlayer(device, file);
                m_players.Add(player);
            }

        }

        public bool IsPlaying
        {
            get
            {
                // Returns at the first playing player. A player whose check throws is logged and
                // counted as not playing.
                foreach (var p in m_players)
                {
                    try
                    {
                        if (p.IsPlaying)
                            return true;
                    }
                    catch(Exception ex)
                    {
                        _log.Error("IsPlaying failed",ex);
                    }
                }
                return false;
            }
        }

        public void Play()
        {
            foreach (var p in m_players)
            {
                try
                {
                    p.Play();
                }
                catch (Exception ex)
                {
                    _log.Error("Play failed", ex);
                }
            }
        }

        public void PlayLoop()
        {
            foreach (var p in m_players)
            {
                try
                {
                    p.PlayLoop();
                }
                catch (Exception ex)
                {
                    _log.Error("PlayLoop failed", ex);
                }
            }
        }

        public void Stop()
        {
            foreach (var p in m_players)
            {
                try
                {
                    p.Stop();
                }
                catch (Exception ex)
                {
                    _log.Error("Stop failed", ex);
                }
            }
        }

        /// <summary>
        /// Communication and Call share Call.wav, and Media and Notification share Notifs.wav. For
        /// example, with the executable in folder D, Sounds.Login gives D\Audio\Login.wav.
        /// </summary>
        public static string FindSound(Sounds sound)
        {
            String resource = null;
            switch (sound)
            {
                case Sounds.Communication:
                case Sounds.Call:
                    resource = @"Audio\Call.wav";
                    break;

                case Sounds.Calling:
                    resource = @"Audio\Calling.wav";
                    break;

                case Sounds.EndCall:
                    resource = @"Audio\EndCall.wav";
                    break;
                case Sounds.Login:
                    resource = @"Audio\Login.wav";
                    break;

                case Sounds.Media:
                case Sounds.Notification:
                    resource = @"Audio\Notifs.wav";
                    break;
                case Sounds.LeaveConference:
                    resource = @"Audio\LeaveConference.wav";
                    break;
                case Sounds.EnterConference:
                    resource = @"Audio\EnterConference.wav";
                    break;
                case Sounds.Error:
                    resource = @"Audio\Error.wav";                    
                    break;
                case Sounds.CallAnswerLater:
                    resource = @"Audio\CallAnswerLater.wav";
                    break;
                case Sounds.CallDecline:
                    resource = @"Audio\CallDecline.wav";
                    break;
                case Sounds.Whisper:
                    resource = @"Audio\Whisper.wav";
                    break;
                case Sounds.ExitWhisper:
                    resource = @"Audio\ExitWhisper.wav";
                    break;
                case Sounds.Mute:
                    resource = @"Audio\Mute.wav";
                    break;
                case Sounds.UnMute:
                    resource = @"Audio\UnMute.wav";
                    break;
            }
            // A Sounds value with no case leaves resource null, which concatenates as an empty
            // string, so the result is the executable's folder followed by a separator.
            string file = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\" + resource;
            return file;
        }

        public Sounds Sound { get; private set; }

        /// <summary>
        /// Disposal of each player is wrapped so that one failure does not skip the rest.
        /// Exceptions are dropped without logging, and the list is not cleared.
        /// </summary>
        public void Dispose()
        {
            foreach(var p in m_players)
            {
                if (p != null)
                {
                    try
                    {
                        p.Dispose();
                    }
                    catch { }
                }
            }           
        }
    }
}
