/*
 * Base control for a tray notification that owns its timeout, sound and window-flash state. Start
 * is called when the notification is shown: it arms a one-shot timer and plays the sound. Stop
 * undoes both when it is removed. Close goes through QueuedNotifications, which calls Stop only if
 * this notification is the one on screen, so timer expiry and user dismissal follow the same path.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Controls;
using Dalsavik.Windows.Common.Audio;
using GalaSoft.MvvmLight.Ioc;
using System.Windows;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.Loader.Notifs
{
    public class Notification : HeaderedContentControl
    {

        public Notification()
        {
            Sound = Sounds.None;

            this.DataContext = this;

            TimeStamp = DateTime.Now;
            // Default timeout, which subclasses may override, for example with 30 seconds for
            // calls.
            Duration = TimeSpan.FromSeconds(10);
            DevicePlay = PlayOn.Default;
        }

        private Timer t;
        /// <summary>
        /// Static and resolved lazily from SimpleIoc on the first Start that has a sound, then
        /// shared by every notification.
        /// </summary>
        private static ISoundsManager _sm;

        /// <summary>
        /// Starts the countdown
        /// </summary>
        public void Start()
        {
            // A zero Duration means no timer is created, and the notification stays until it is
            // closed some other way.
            if(this.Duration != TimeSpan.Zero)
            { 
                // starting the timer
                t = new Timer(this.Duration.TotalMilliseconds);
                t.AutoReset = false;
                t.Elapsed += new ElapsedEventHandler(t_Elapsed);
                t.Start();
            }

            if (this.Sound != Sounds.None)
            {
                if (_sm == null)
                    _sm = SimpleIoc.Default.GetInstance<ISoundsManager>();

                // A repeating sound loops until Stop calls StopLoop, while a one-shot event plays
                // once.
                if (this.RepeatSound)
                    _sm.PlayLoop(Sound, this.DevicePlay);
                else
                    _sm.PlayEvent(Sound, this.DevicePlay);
            }

            if (this.Flashing && Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.StopFlashingWindow();
            }
        }

        /// <summary>
        /// Call this method when this Notification is removed so all
        /// timers and sounds can be stopped
        /// </summary>
        public void Stop()
        {
            if (t != null)
            {
                t.Stop();
                t.Dispose();
            }

            if (this.Sound != Sounds.None)
            {
                // StopLoop is called for any sound, looped or not. It relies on _sm having been
                // resolved by an earlier Start.
                _sm.StopLoop(Sound);
            }

            if (this.Flashing && Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.StopFlashingWindow();
            }
                
        }

        /// <summary>
        /// Runs on a timer thread, not the UI thread, so the close is marshalled to the UI thread.
        /// </summary>
        private void t_Elapsed(object sender, ElapsedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                this.Close();
                // Cleared after Close, so a later Stop does not stop or dispose this timer again.
                t = null;
            }));
        }

        public bool Flashing
        {
            get;
            set;
        }

        public DateTime TimeStamp
        {
            get;
            private set;
        }

        public TimeSpan Duration
        {
            get;
            set;
        }

        public NotifPriority Priority
        {
            get;
            set;
        }

        public Sounds Sound
        {
            get;
            set;
        }

        public bool RepeatSound { get; set; }

        public PlayOn DevicePlay { get; set; }

        /// <summary>
        /// Hands removal to the queue, so this notification is either taken down if showing or
        /// dropped if still pending.
        /// </summary>
        public void Close()
        {
            QueuedNotifications.Remove(this);
        }
    }
}
