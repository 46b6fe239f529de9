/*
 * Compares objects by the properties named in a SortDescriptionCollection, reading each property
 * through a WPF binding path. It caches every value read per item, so repeated comparisons during
 * a sort evaluate each path at most once per item. Compare walks the descriptions in order and
 * stops at the first one that differs. Cached values stay until ClearValuesForItem removes them.
 * An item whose sort properties change must therefore be cleared before it is compared again, or
 * its old values are used.
 */
namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Data;

    internal sealed class SortDescriptionCollectionComparer : Comparer<object>
    {
        private static readonly DependencyProperty _valueProperty =
            DependencyProperty.RegisterAttached("Value", typeof(object), typeof(SortDescriptionCollectionComparer));

        private readonly Dictionary<object, ArrayList> _dictionary;
        private readonly SortDescriptionCollection _sortDescriptions;

        private static object Evaluate(object item, string propertyPath)
        {
            // A throwaway object hosts the attached property so the binding engine can resolve the
            // path on any item type.
            var d = new DependencyObject();

            try
            {
                var bd = new Binding(propertyPath) { Source = item, Mode = BindingMode.OneTime };
                BindingOperations.SetBinding(d, _valueProperty, bd);
                return d.GetValue(_valueProperty);
            }
            finally
            {
                BindingOperations.ClearBinding(d, _valueProperty);
            }
        }

        private static object GetItemData(object item, string propertyPath, ArrayList arrayList, int index)
        {
            object result;

            // Values are appended in description order. Compare asks for index 0 first and only
            // moves on after an equal result, so the list never skips an index.
            if (arrayList.Count == index)
            {
                arrayList.Add(result = Evaluate(item, propertyPath));
            }
            else
            {
                result = arrayList[index];
            }

            return result;
        }

        private ArrayList GetItemArrayList(object item)
        {
            ArrayList a;

            // Items are keyed by their own Equals and GetHashCode, so equal items share one cache
            // entry.
            if (!_dictionary.TryGetValue(item, out a))
            {
                _dictionary.Add(item, a = new ArrayList(_sortDescriptions.Count));
            }

            return a;
        }

        public void ClearValuesForItem(object item)
        {
            _dictionary.Remove(item);
        }

        public override int Compare(object x, object y)
        {
            ArrayList xAl = GetItemArrayList(x);
            ArrayList yAl = GetItemArrayList(y);
            int result = 0;

            if (!ReferenceEquals(x, y))
            {
                for (int index = 0; result == 0 && index < _sortDescriptions.Count; index++)
                {
                    string propertyPath = _sortDescriptions[index].PropertyName;
                    object xValue = GetItemData(x, propertyPath, xAl, index);
                    object yValue = GetItemData(y, propertyPath, yAl, index);

                    switch (_sortDescriptions[index].Direction)
                    {
                        case ListSortDirection.Ascending:
                            result = Comparer.Default.Compare(xValue, yValue);
                            break;

                        case ListSortDirection.Descending:
                            // Descending reuses the ascending comparison with the arguments
                            // swapped.
                            result = Comparer.Default.Compare(yValue, xValue);
                            break;
                    }
                }
            }

            return result;
        }

        public SortDescriptionCollectionComparer(SortDescriptionCollection sortDescriptions)
        {
            _sortDescriptions = sortDescriptions;
            _dictionary = new Dictionary<object, ArrayList>();
        }
    }
}
