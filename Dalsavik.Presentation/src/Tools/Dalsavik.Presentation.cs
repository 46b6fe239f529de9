/*
 * Keeps source items in a grouping collection view and moves them to new groups when their group
 * key values change. Each item wrapper holds its source item, its index in the source collection,
 * its current group, and an array of group values stored in a dependency property. When that array
 * changes to one that is not element-wise equal, the item is removed from its group and grouped
 * again under the view's sync lock. A keyed collection stores the wrappers by source index and
 * supports re-keying, sorting and key lookup. Group objects expose the base class's protected item
 * list and count so the view can maintain them.
 */
#pragma warning disable 1591

namespace Dalsavik.Presentation.Tools
{
    [System.Diagnostics.DebuggerDisplayAttribute("SourceCollectionIndex = {SourceCollectionIndex}")]
    internal sealed class ActiveGroupingCollectionViewItem : System.Windows.DependencyObject
    {
        
        /// <summary>
        /// Every change to this property runs GroupValuesProperty_PropertyChanged, which decides
        /// whether the item must move to another group.
        /// </summary>
        public static readonly System.Windows.DependencyProperty GroupValuesProperty = System.Windows.DependencyProperty.Register("GroupValues", typeof(object[]), typeof(Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem), new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback(Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem.GroupValuesProperty_PropertyChanged)));
        
        public Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewGroup Group
        {
            get;
            set;
        }
        
        public object[] GroupValues
        {
            get
            {
                return ((object[])(this.GetValue(Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem.GroupValuesProperty)));
            }
        }
        
        public int SourceCollectionIndex
        {
            get;
            set;
        }
        
        public object SourceCollectionItem
        {
            get;
            set;
        }
        
        private static void GroupValuesProperty_PropertyChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Regrouping is skipped when either array is null, so the first assignment (old value
            // null) never triggers it. Arrays whose elements are equal also skip it: {"A", 1}
            // replaced by a new {"A", 1} does nothing, while {"A", 2} regroups.
            Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem item = d as Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem;
            if (((((item != null) 
                        && (e.OldValue != null)) 
                        && (e.NewValue != null)) 
                        && (Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem.IsEquivalent(((object[])(e.NewValue)), ((object[])(e.OldValue))) == false)))
            {
                // Group must already be set once group values exist, because it is dereferenced
                // here without a check.
                Dalsavik.Presentation.Tools.ActiveGroupingCollectionView collectionView = item.Group.CollectionView;
                bool lockTaken = false;
                object obj = default(object);
                try
                {
                    // With the ref lockTaken overload, the finally block exits only if the lock
                    // was acquired. Keeping the sync root in obj makes sure the same object is
                    // released.
                    System.Threading.Monitor.Enter(obj = collectionView.SyncRoot, ref lockTaken);
                    // The item is removed from its old group first, and only then placed by its
                    // new values.
                    Dalsavik.Presentation.Tools.ActiveGroupingCollectionView.Ungroup(item);
                    collectionView.Group(item, false);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(obj);
                    }
                }
            }
        }
        
        /// <summary>
        /// Two null arrays are equivalent, but a null and a non-null array are not. Elements are
        /// compared with object.Equals, so boxed numbers and strings compare by value.
        /// </summary>
        private static bool IsEquivalent(object[] comparand, object[] other)
        {
            if ((comparand == null))
            {
                return (other == null);
            }
            if (((other == null) 
                        || (comparand.Length != other.Length)))
            {
                return false;
            }
            for (int i = 0; (i < comparand.Length); i = (i + 1))
            {
                if ((object.Equals(comparand[i], other[i]) == false))
                {
                    return false;
                }
            }
            return true;
        }
    }
    
    /// <summary>
    /// Items are keyed by SourceCollectionIndex, so two items with the same index cannot be stored
    /// together.
    /// </summary>
    internal sealed class ActiveGroupingCollectionViewItemCollection : System.Collections.ObjectModel.KeyedCollection<int, Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem>
    {
        
        /// <summary>
        /// A threshold of 0 makes the base class create its lookup dictionary on the first add.
        /// </summary>
        public ActiveGroupingCollectionViewItemCollection() : 
                base(null, 0)
        {
        }
        
        /// <summary>
        /// This indexer hides the base key indexer, so an int here is a list position, not a source
        /// index. Use TryGetItem to look up by key.
        /// </summary>
        public Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem this[int index]
        {
            get
            {
                return base.Items[index];
            }
        }
        
        protected override int GetKeyForItem(Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem item)
        {
            return item.SourceCollectionIndex;
        }
        
        /// <summary>
        /// The base method finds the item's current key through GetKeyForItem. Call it while
        /// SourceCollectionIndex still holds the old index, then update the property.
        /// </summary>
        public void ChangeItemKey(Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem item, int newKey)
        {
            base.ChangeItemKey(item, newKey);
        }
        
        /// <summary>
        /// Sorting reorders positions only; the keys in the lookup dictionary are unchanged.
        /// </summary>
        public void Sort(System.Comparison<Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem> comparison)
        {
            ((System.Collections.Generic.List<Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem>)(base.Items)).Sort(comparison);
        }
        
        public bool TryGetItem(int key, out Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewItem item)
        {
            // The dictionary does not exist until something has been added, so lookups before that
            // return false.
            if ((base.Dictionary == null))
            {
                item = null;
                return false;
            }
            return base.Dictionary.TryGetValue(key, out item);
        }
    }
    
    [global::System.Diagnostics.DebuggerDisplayAttribute("Name = {Name}, ItemCount = {ItemCount}")]
    internal sealed class ActiveGroupingCollectionViewGroup : System.Windows.Data.CollectionViewGroup
    {
        
        private readonly Dalsavik.Presentation.Tools.ActiveGroupingCollectionView _collectionView;
        
        private readonly Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewGroup _parentGroup;
        
        private readonly int _groupDescriptionIndex;
        
        public Dalsavik.Presentation.Tools.ActiveGroupingCollectionView CollectionView
        {
            get
            {
                return this._collectionView;
            }
        }
        
        /// <summary>
        /// This exposes the protected count so the view can keep ItemCount matching the items it
        /// adds and removes.
        /// </summary>
        public int InternalItemCount
        {
            get
            {
                return this.ProtectedItemCount;
            }
            set
            {
                this.ProtectedItemCount = value;
            }
        }
        
        public global::System.Collections.ObjectModel.ObservableCollection<object> InternalItems
        {
            get
            {
                return this.ProtectedItems;
            }
        }
        
        public override bool IsBottomLevel
        {
            get
            {
                // The group is bottom level when its description index is the last one. With two
                // group descriptions, index 0 gives false and index 1 gives true.
                return (this._groupDescriptionIndex == (this._collectionView.GroupDescriptions.Count - 1));
            }
        }
        
        public Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewGroup ParentGroup
        {
            get
            {
                return this._parentGroup;
            }
        }
        
        public ActiveGroupingCollectionViewGroup(object name, int groupDescriptionIndex, Dalsavik.Presentation.Tools.ActiveGroupingCollectionView collectionView, Dalsavik.Presentation.Tools.ActiveGroupingCollectionViewGroup parentGroup) : 
                base(name)
        {
            this._collectionView = collectionView;
            this._groupDescriptionIndex = groupDescriptionIndex;
            this._parentGroup = parentGroup;
        }
    }
}
