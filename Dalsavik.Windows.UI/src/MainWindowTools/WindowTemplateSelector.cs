/*
 * Chooses the DataTemplate for a layout object from its runtime type, loading each template by key
 * from a XAML resource dictionary in the Dalsavik.Windows.UI assembly. The three types checked
 * derive separately from the base class, so the order of the checks does not change the result.
 */
using System.Windows.Controls;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    public class WindowTemplateSelector:DataTemplateSelector
    {
        public override System.Windows.DataTemplate SelectTemplate( object item, System.Windows.DependencyObject container)
        {
            if (item is DoubleWindowContent)
            {
                return ResourceLocator.GetResource<System.Windows.DataTemplate>("Dalsavik.Windows.UI", "MainWindowTools/Templates/DoubleTemplate.xaml", "DoubleTemplate");
            }

            if (item is FixedContactListWindowContent)
            {
                return ResourceLocator.GetResource<System.Windows.DataTemplate>("Dalsavik.Windows.UI", "MainWindowTools/Templates/FixedContactListSimpleTemplate.xaml", "FixedContactListSimpleTemplate");
            }

            if (item is FixedAccountWindowContent)
            {
                return ResourceLocator.GetResource<System.Windows.DataTemplate>("Dalsavik.Windows.UI", "MainWindowTools/Templates/FixedAccountTemplate.xaml", "FixedAccountTemplate");
            }
            // Any other item, including null, gets no template from this selector.
            return null;
        }
    }
}
