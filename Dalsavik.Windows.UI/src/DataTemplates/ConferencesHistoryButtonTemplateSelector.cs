/*
 * Chooses the button template for a conference history entry from its runtime type. Active and
 * scheduled entries share the HistoryButtonShowPStn template, and ended and demo entries share
 * HistoryNoButton, all from one XAML dictionary.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ConferencesHistoryButtonTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if ( item is UIActiveConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/ConferencesHistoryButtonTemplates.xaml", "HistoryButtonShowPStn");
            }
            else if ( item is UIEndedConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/ConferencesHistoryButtonTemplates.xaml", "HistoryNoButton");
            }
            else if (item is UIDemoConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/ConferencesHistoryButtonTemplates.xaml", "HistoryNoButton");
            }
         
            else if (item is UIScheduledConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/ConferencesHistoryButtonTemplates.xaml", "HistoryButtonShowPStn");
            }
            else
            {
                // Null and every other type land here, since an is test on null is false, so this
                // selector supplies no template for them.
                return null;
            }
        }
    }
}
