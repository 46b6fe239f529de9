/*
 * Chooses the container style for conference history rows. UIDemoConferenceHistory items get the
 * demo style, and every other item, null included, gets the details style. Both styles come from
 * the same resource dictionary.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class ConferencesHistoryContainerSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is UIDemoConferenceHistory)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/ConferencesHistoryContainerTemplates.xaml", "DemoHistoryTemplate");
            }
            // The key must match the dictionary entry exactly as it is written here.
            return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/ConferencesHistoryContainerTemplates.xaml", "DetailsHistoryTempalte");
        }
    }
}
