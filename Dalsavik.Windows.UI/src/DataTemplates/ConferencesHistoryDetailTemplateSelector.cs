/*
 * Maps each of four conference history types to its detail template, each in its own XAML file
 * under its own key. The checks are separate if statements that return at once, so the first
 * matching type wins, and null or any other type yields null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ConferencesHistoryDetailTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIActiveConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/UIActiveConferenceHistoryTemplate.xaml", "UIActiveConferenceHistoryDetailTemplate");
            }
            if (item is UIEndedConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/UIEndedConferenceHistoryTemplate.xaml", "UIEndedConferenceHistoryDetailTemplate");
            }
            if( item is UIDemoConferenceHistory)
            {
                // The file and key for the demo type use the word order UIConferenceDemoHistory,
                // not the class name's UIDemoConferenceHistory, so a search by class name will not
                // find them.
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/UIConferenceDemoHistoryTemplate.xaml", "UIConferenceDemoHistoryDetailTemplate");
            }
            if (item is UIScheduledConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/UIScheduledConferenceHistoryTemplate.xaml", "UIScheduledConferenceHistoryDetailTemplate");
            }
            return null;
        }
    }
}
