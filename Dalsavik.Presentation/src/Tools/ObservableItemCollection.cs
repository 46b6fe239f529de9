/*
 * Relays PropertyChanged events from the items it holds through the single ItemPropertyChanged
 * event, so listeners need not subscribe to each item. Handlers are attached to items as they are
 * added and detached as they are removed or replaced. The sender seen by listeners is the item,
 * not the collection.
 */
namespace Dalsavik.Presentation.Tools
{
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;

    public class ObservableItemCollection<T> : ObservableCollection<T>
    {      
        public event PropertyChangedEventHandler ItemPropertyChanged;

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.ItemPropertyChanged != null)
            {
                this.ItemPropertyChanged(sender, e);
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Every item must implement INotifyPropertyChanged, otherwise the cast in this
                // loop throws.
                foreach (INotifyPropertyChanged item in e.NewItems)
                {
                    item.PropertyChanged += Item_PropertyChanged;
                    
                }
            }
            if (e.OldItems != null)
            {
                foreach (INotifyPropertyChanged item in e.OldItems)
                {
                    item.PropertyChanged -= Item_PropertyChanged;
                    
                }
            }
            base.OnCollectionChanged(e);
        }

        protected override void ClearItems()
        {
            // Detach here because the Reset notification raised by clearing carries no OldItems.
            foreach (INotifyPropertyChanged item in this)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }
            base.ClearItems();
        }
    }
}
