/*
 * Items added through the returned DelayedNotifications go straight into the inner list; its
 * Dispose then raises the Count, indexer and Reset notifications together, so it belongs in a
 * using block around the adds.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace System.Collections.ObjectModel
{
    /// <summary>
    /// An observable collection that can take many items with one notification: items added
    /// through DelayNotifications raise nothing until it is disposed, which raises one Reset.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public DelayedNotifications DelayNotifications()
        {
            return new DelayedNotifications(this);
        }

        private void NotifyReset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            // "Item[]" is the property name that bindings to the indexer listen for.
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public sealed class DelayedNotifications : IDisposable
        {
            private readonly ObservableCollectionEx<T> m_Owner;
            private bool m_Changed;

            internal DelayedNotifications(ObservableCollectionEx<T> owner)
            {
                m_Owner = owner;
            }

            public void Add(T item)
            {
                // Items is the wrapped list, so adding here skips InsertItem and raises no
                // per-item event.
                m_Owner.Items.Add(item);
                m_Changed = true;
            }

            public void Dispose()
            {
                // With no Add, Dispose raises nothing; clearing the flag keeps a second Dispose
                // silent.
                if (m_Changed)
                {
                    m_Changed = false;
                    m_Owner.NotifyReset();
                }
            }
        }
    }
}
