/*
 * Chooses templates for UIExternalParticipant and UIDalsavikParticipant items, both taken from the
 * scheduled conference history XAML file under separate keys. The first matching type wins, and
 * anything else, null included, yields null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ParticipantTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIExternalParticipant)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/UIScheduledConferenceHistoryTemplate.xaml", "ExternalParticipantTemplate");
            }
            if (item is UIDalsavikParticipant)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesHistory/UIScheduledConferenceHistoryTemplate.xaml", "DalsavikParticipantTemplate");
            }
            return null;
        }
    }
}
