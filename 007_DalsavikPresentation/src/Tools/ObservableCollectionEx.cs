using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace System.Collections.ObjectModel
{
    /// <summary>
    /// An observable collection whose change notifications can be held back while many items
    /// change: inside DelayNotifications nothing is raised, and its end raises one Reset.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        private int m_Delayed;

        public IDisposable DelayNotifications()
        {
            Interlocked.Increment(ref m_Delayed);
            return new DelayedNotifications(this);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (m_Delayed == 0)
            {
                base.OnCollectionChanged(e);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (m_Delayed == 0)
            {
                base.OnPropertyChanged(e);
            }
        }

        private void EndDelay()
        {
            if (Interlocked.Decrement(ref m_Delayed) == 0)
            {
                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        private sealed class DelayedNotifications : IDisposable
        {
            private ObservableCollectionEx<T> m_Owner;

            public DelayedNotifications(ObservableCollectionEx<T> owner)
            {
                m_Owner = owner;
            }

            public void Dispose()
            {
                var owner = Interlocked.Exchange(ref m_Owner, null);
                if (owner != null)
                {
                    owner.EndDelay();
                }
            }
        }
    }
}
