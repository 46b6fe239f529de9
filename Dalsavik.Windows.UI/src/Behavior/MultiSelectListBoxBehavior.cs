/*
 * Keeps a ListBox's multiple selection and a bound notifying collection in step, in both
 * directions. A change on either side calls Transfer to rebuild the other side. Handlers are
 * detached during the copy so that the copy's own changes don't bounce back. Only UIBaseContact
 * items are carried across.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Dalsavik.Windows.UI.Behavior
{
    class MultiSelectListBoxBehavior : Behavior<ListBox>
    {
        private ListBox Grid
        {
            get { return this.AssociatedObject; }
        }

        /// <summary>
        /// The bound collection must also implement IList for Transfer to use it; otherwise the
        /// as-cast yields null and Transfer does nothing.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(
                "SelectedItems",
                typeof(INotifyCollectionChanged),
                typeof(MultiSelectListBoxBehavior),
                new PropertyMetadata(OnSelectedItemsPropertyChanged));

        public INotifyCollectionChanged SelectedItems
        {
            get { return (INotifyCollectionChanged)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        private static void OnSelectedItemsPropertyChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
        {
            // Hooks the newly assigned collection so that edits made outside the list reach its
            // selection.
            INotifyCollectionChanged oldCollection = args.NewValue as INotifyCollectionChanged;
            if (oldCollection != null)
            {
                oldCollection.CollectionChanged += (target as MultiSelectListBoxBehavior).ContextSelectedItems_CollectionChanged;
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            // Only the list-to-collection direction is wired at attach; the collection side is
            // hooked when the property is set.
            this.Grid.SelectionChanged += this.Grid_SelectionChanged;
        }

        private void Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Detaching first keeps Transfer's clear and add calls from firing the opposite
            // handler and recursing back here.
            UnsubscribeFromEvents();
            Transfer(Grid.SelectedItems, SelectedItems as IList);
            SubscribeToEvents();
        }

        private void ContextSelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UnsubscribeFromEvents();
            Transfer(SelectedItems as IList, Grid.SelectedItems);
            SubscribeToEvents();
        }

        private void GridSelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UnsubscribeFromEvents();
            Transfer(Grid.SelectedItems, SelectedItems as IList);
            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            Grid.SelectionChanged += Grid_SelectionChanged;
            if (SelectedItems != null)
            {
                SelectedItems.CollectionChanged += ContextSelectedItems_CollectionChanged;
            }
        }

        private void UnsubscribeFromEvents()
        {
            Grid.SelectionChanged -= Grid_SelectionChanged;
            if (SelectedItems != null)
            {
                SelectedItems.CollectionChanged -= ContextSelectedItems_CollectionChanged;
            }
        }
        /// <summary>
        /// Clears the target and refills it from the source; a null on either side leaves both
        /// untouched.
        /// </summary>
        public void Transfer(IList source, IList target)
        {
            if (source == null || target == null)
                return;
            target.Clear();

            // The copy lets the loop remove items from the list's SelectedItems even when that
            // same collection is the source being enumerated.
            var source2 = new List<Object>();

            source2.AddRange(source as IEnumerable<Object>);

            foreach (object obj in source2)
            {
                // With a list selection of one contact and one non-contact, the collection ends up
                // holding only the contact, and the non-contact is deselected in the list.
                if (obj is Dalsavik.Presentation.Data.UIBaseContact)
                {
                    target.Add(obj);
                }
                else
                {
                    Grid.SelectedItems.Remove(obj);
                }
                  
            }
        }
    }
}
