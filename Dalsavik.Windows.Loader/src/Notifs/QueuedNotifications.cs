/*
 * Keeps a priority queue of tray notifications and shows at most one of them at a time as a custom
 * balloon on a single tray icon. Start creates the tray icon, Add enqueues a notification and
 * shows it if the tray is free, and a balloon's Closed event triggers the next one. A
 * high-priority arrival replaces a low-priority balloon that is showing. All state is guarded by
 * one lock that is re-entered through nested calls.
 */
using H.NotifyIcon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Dalsavik.Windows.Loader.Notifs
{
    public static class QueuedNotifications
    {
        /// <summary>
        /// Monitor locks are re-entrant, so Add → CheckDisplayNext → DisplayNext → Remove can take
        /// this lock again on the same thread without deadlocking.
        /// </summary>
        static object _lock = new object();
        /// <summary>
        /// The notification on screen. It is no longer in _notifications.
        /// </summary>
        static Notification _currentNotif = null;
        static List<Notification> _notifications = new List<Notification>();
        private static DalsavikTray _tbi;

        public static void Start()
        {
            _tbi = new DalsavikTray();
        }

        public static void Stop()
        {
            if (_tbi != null)
                _tbi.Dispose();

            _tbi = null;

        }

        public static void Add(Notification notif)
        {
            lock (_lock)
            { 
                _notifications.Add(notif);
                CheckDisplayNext();
            }
        }

        /// <summary>
        /// Runs when a balloon disappears, whatever closed it, so the queue keeps moving.
        /// </summary>
        private static void CustomBalloon_Closed(object sender, EventArgs e)
        {
            CheckDisplayNext();
        }

        public static void Remove(Notification notif)
        {
            lock (_lock)
            { 
                if (notif != null)
                {
                    // The notification on screen is stopped and its balloon closed. A pending one
                    // is simply dropped from the list.
                    if (_currentNotif == notif)
                    {
                        notif.Stop();
                        _tbi.CloseBalloon();
                        _currentNotif = null;
                    }
                    else
                        _notifications.Remove(notif);
                }
            }
        }

        #region Private

        private static void CloseCurent()
        {
            if (_currentNotif != null)
                Remove(_currentNotif);
        }

        private static void CheckDisplayNext()
        {
            lock (_lock)
            { 
                if (_notifications.Count > 0)
                {
                    // No balloon is showing, so the next one can be shown straight away.
                    if (_tbi.CustomBalloon == null)
                        DisplayNext();

                    // We have a notification that may be displayed
                    // first but is displayed after the current one
                    // because the priorities are different 
                    else if (NextNotification.Priority == NotifPriority.high
                        && _currentNotif.Priority == NotifPriority.low)
                        DisplayNext();
                }
            }

        }

        /// <summary>
        /// Ordered by descending Priority value, with the oldest TimeStamp first among equals. It
        /// throws if the list is empty, so callers check Count first.
        /// </summary>
        private static Notification NextNotification
        {
            get
            {
                return _notifications
                    .OrderByDescending(n => n.Priority)
                    .ThenBy(n => n.TimeStamp)
                    .First();
            }
        }

        private static void DisplayNext()
        {

            lock (_lock)
            { 
                // A low-priority notification replaced here is stopped and closed, and it is not
                // put back in the queue.
                CloseCurent();

                if (_notifications.Count > 0)
                {
                    // display the next pending notification
                    _currentNotif = NextNotification;

                    _tbi.ShowCustomBalloon(_currentNotif, PopupAnimation.Slide, null);

                    // Start runs only once the balloon exists, so the timeout and sound begin when
                    // the user can see it.
                    _currentNotif.Start();

                    // when the balloon will disaper
                    _tbi.CustomBalloon.Closed += CustomBalloon_Closed;

                    // Taken out of the pending list, so it is only reachable through _currentNotif
                    // from now on.
                    _notifications.Remove(_currentNotif);
                }
            }

        }
        #endregion
    }



}
