/*
 * Chooses the detail data template for an activity by its runtime type, loading it by key through
 * ResourceLocator from the XAML dictionary for that activity kind. The dictionaries and the order
 * of the type tests match the list selector; only the keys differ, carrying a DetailTemplate
 * suffix.
 */
using System.Windows;
using System.Windows.Controls;

using Dalsavik.Presentation.Data.Activities;
using Dalsavik.Windows.Common.Helpers;
using Dalsavik.Presentation.Data;

namespace Dalsavik.Windows.UI.DataTemplates
{
    class AtivitiesDetailTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The type tests run top to bottom and the first match wins, so reordering them
            // changes the result for an item that passes more than one test.
            if(item is UIActiveConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIActiveConferenceActivityTemplate.xaml", "UIActiveConferenceActivityDetailTemplate");
            else if(item is UIEndedConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIEndedConferenceActivityTemplate.xaml", "UIEndedConferenceActivityDetailTemplate");
            else if (item is UIDemoConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIConferenceDemoActivityTemplate.xaml", "UIConferenceDemoActivityDetailTemplate");
            else if (item is UIScheduledConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIScheduledConferenceActivityTemplate.xaml", "UIScheduledConferenceActivityDetailTemplate");
            
            // Any other item, null included, gets no template from this selector.
            return null;
        }
    }
}
