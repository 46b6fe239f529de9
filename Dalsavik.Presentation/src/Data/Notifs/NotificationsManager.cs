/*
 * Keeps the observable list of notifications shown to the user. Additions and removals are
 * marshalled to the UI thread and guarded by a shared lock; the bulk removals snapshot matches and
 * remove them one by one, which disposes each.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Presentation.Data.Notifs
{
    public class NotificationsManager : IDisposable
    {

        public NotificationsManager()
        {
            Notifications = new ObservableCollection<BaseNotif>();
        }

        public ObservableCollection<BaseNotif> Notifications
        {
            get;
            private set;
        }

        private object _lock = new object();

        public void AddNotification(BaseNotif add)
        {
            // The notification is registered with this manager at once, but its insertion may be
            // queued to the UI thread and so may happen after this method returns.
            add.Register(this);
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    lock(_lock)
                    {
                        Notifications.Add(add);
                    }
                });
        }

        public void RemoveNotification(BaseNotif add)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                lock(_lock)
                {
                    Notifications.Remove(add);
                }
                // Disposal follows removal, on the UI thread.
                add.Dispose();
            });
        }



        public void RemoveAllType<T>(Func<T, bool> acepted) where T : BaseNotif
        {
            lock (_lock)
            {
                // ToList takes a snapshot so the collection is not changed while it is being
                // enumerated.
                List<BaseNotif> thnotif = Notifications.Where(i => i is T && acepted((T)i)).ToList();

                foreach (var notif in thnotif)
                {
                    // C# locks are reentrant, so when this runs on the UI thread the nested lock
                    // in RemoveNotification does not block.
                    this.RemoveNotification(notif);
                }
            }
        }

        public void RemoveAllType<T>()
        {
            lock(_lock)
            {
                List<BaseNotif> thnotif = Notifications.Where(i => i is T).ToList();

                foreach (var notif in thnotif)
                {
                    this.RemoveNotification(notif);
                }
            }
        }

        public void RemoveAll()
        {
            lock (_lock)
            {
                List<BaseNotif> thnotif = Notifications.ToList();

                foreach (var notif in thnotif)
                {
                    this.RemoveNotification(notif);
                }
            }
        }

        public void Dispose()
        {
            // Each notification is disposed but left in the collection.
            foreach (var notif in Notifications)
            {
                notif.Dispose();
            }
        }
    }
}
