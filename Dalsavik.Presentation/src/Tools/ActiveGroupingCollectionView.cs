#pragma warning disable 1591

namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// A collection view that keeps its groups live: each source item's group names are bound to
    /// the grouped properties, so an item moves to its new group as soon as such a property
    /// changes, without a refresh of the whole view. A change of the source collection or of the
    /// group descriptions rebuilds the groups.
    /// </summary>
    public class ActiveGroupingCollectionView : CollectionView
    {
        private readonly object _syncRoot = new object();

        private readonly ObservableCollection<GroupDescription> _groupDescriptions = new ObservableCollection<GroupDescription>();

        private readonly ObservableCollection<object> _rootGroups = new ObservableCollection<object>();

        private readonly ReadOnlyObservableCollection<object> _groups;

        private readonly ActiveGroupingCollectionViewItemCollection _items = new ActiveGroupingCollectionViewItemCollection();

        public ActiveGroupingCollectionView(IEnumerable source) :
                base(source)
        {
            this._groups = new ReadOnlyObservableCollection<object>(this._rootGroups);
            this._groupDescriptions.CollectionChanged += (sender, e) =>
            {
                this.RebuildGroups();
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            };
        }

        /// <summary>
        /// Held while groups change; an item's move holds it too.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return this._syncRoot;
            }
        }

        public override bool CanGroup
        {
            get
            {
                return true;
            }
        }

        public override ObservableCollection<GroupDescription> GroupDescriptions
        {
            get
            {
                return this._groupDescriptions;
            }
        }

        /// <summary>
        /// Null while there is no group description, so controls show the flat list.
        /// </summary>
        public override ReadOnlyObservableCollection<object> Groups
        {
            get
            {
                return this._groupDescriptions.Count == 0 ? null : this._groups;
            }
        }

        /// <summary>
        /// Puts the item in the group that its group values name at each level, creating the
        /// missing groups. With refresh, the view also tells its controls to reload.
        /// </summary>
        internal void Group(ActiveGroupingCollectionViewItem item, bool refresh)
        {
            object[] values = item.GroupValues;
            ActiveGroupingCollectionViewGroup parent = null;
            Collection<object> level = this._rootGroups;
            for (int i = 0; i < this._groupDescriptions.Count; i++)
            {
                object name = (values != null && i < values.Length) ? values[i] : null;
                ActiveGroupingCollectionViewGroup group = level.OfType<ActiveGroupingCollectionViewGroup>().FirstOrDefault(g => object.Equals(g.Name, name));
                if (group == null)
                {
                    group = new ActiveGroupingCollectionViewGroup(name, i, this, parent);
                    level.Add(group);
                }
                parent = group;
                level = group.InternalItems;
            }
            if (parent == null)
            {
                return;
            }

            parent.InternalItems.Add(item.SourceCollectionItem);
            item.Group = parent;
            for (ActiveGroupingCollectionViewGroup group = parent; group != null; group = group.ParentGroup)
            {
                group.InternalItemCount++;
            }
            if (refresh)
            {
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Takes the item out of its group; groups left empty are removed.
        /// </summary>
        internal static void Ungroup(ActiveGroupingCollectionViewItem item)
        {
            ActiveGroupingCollectionViewGroup group = item.Group;
            if (group == null)
            {
                return;
            }

            group.InternalItems.Remove(item.SourceCollectionItem);
            item.Group = null;
            for (; group != null; group = group.ParentGroup)
            {
                group.InternalItemCount--;
                if (group.InternalItemCount == 0)
                {
                    if (group.ParentGroup != null)
                    {
                        group.ParentGroup.InternalItems.Remove(group);
                    }
                    else
                    {
                        group.CollectionView._rootGroups.Remove(group);
                    }
                }
            }
        }

        protected override void ProcessCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            this.RebuildGroups();
            base.ProcessCollectionChanged(args);
        }

        private void RebuildGroups()
        {
            lock (this._syncRoot)
            {
                foreach (ActiveGroupingCollectionViewItem old in this._items)
                {
                    BindingOperations.ClearAllBindings(old);
                }
                this._items.Clear();
                this._rootGroups.Clear();

                if (this._groupDescriptions.Count > 0)
                {
                    int index = 0;
                    foreach (object sourceItem in this.SourceCollection)
                    {
                        var item = new ActiveGroupingCollectionViewItem { SourceCollectionIndex = index++, SourceCollectionItem = sourceItem };
                        this._items.Add(item);
                        this.BindGroupValues(item);
                        this.Group(item, false);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the item's group values to the grouped properties of its source item, so a change
        /// of one of them regroups it.
        /// </summary>
        private void BindGroupValues(ActiveGroupingCollectionViewItem item)
        {
            var binding = new MultiBinding { Converter = new GroupNamesConverter(this, item.SourceCollectionItem) };
            foreach (GroupDescription description in this._groupDescriptions)
            {
                var property = description as PropertyGroupDescription;
                binding.Bindings.Add(property != null && !string.IsNullOrEmpty(property.PropertyName)
                    ? new Binding(property.PropertyName) { Source = item.SourceCollectionItem }
                    : new Binding { Source = item.SourceCollectionItem });
            }
            BindingOperations.SetBinding(item, ActiveGroupingCollectionViewItem.GroupValuesProperty, binding);
        }

        private sealed class GroupNamesConverter : IMultiValueConverter
        {
            private readonly ActiveGroupingCollectionView _view;

            private readonly object _sourceItem;

            public GroupNamesConverter(ActiveGroupingCollectionView view, object sourceItem)
            {
                this._view = view;
                this._sourceItem = sourceItem;
            }

            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                return this._view._groupDescriptions.Select((d, i) => d.GroupNameFromItem(this._sourceItem, i, culture)).ToArray();
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
