/*
 * Makes a list box's multi-selection bindable: after each selection change the base SelectedItems
 * list is stored in a dependency property that a OneWayToSource binding can push to a view model.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
  public class BindableSelectedListBox : ListBox
  {
    public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof (IList), typeof (BindableSelectedListBox), new PropertyMetadata(null));

    public new IList SelectedItems
    {
      get { return (IList) GetValue(SelectedItemsProperty); }
      // Only the control writes this value, through SetValue, so assigning it from code throws.
      set { throw new Exception("This property is read-only. To bind to it you must use 'Mode=OneWayToSource'."); }
    }

    protected override void OnSelectionChanged(SelectionChangedEventArgs e)
    {
      base.OnSelectionChanged(e);
      // Runs after the base handling, so base.SelectedItems already reflects the change.
      SetValue(SelectedItemsProperty, base.SelectedItems);
    }
  }
}
