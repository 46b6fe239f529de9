/*
 * Chooses the button template for an activity item by its runtime type, loading a named
 * DataTemplate from one resource dictionary in the Dalsavik.Windows.UI assembly.
 */
using Dalsavik.Presentation.Data.Activities;
using Dalsavik.Windows.Common.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.DataTemplates
{
    class AtivitiesButtonTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Checks run in order and the first matching type wins; active and scheduled
            // activities share the template named ActivityButtonShowPStn.
            if(item is UIActiveConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/ActivitiesButtonTemplates.xaml", "ActivityButtonShowPStn");
            // Ended and demo activities both get the ActivityNoButton template.
            if (item is UIEndedConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/ActivitiesButtonTemplates.xaml", "ActivityNoButton");
            if (item is UIDemoConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/ActivitiesButtonTemplates.xaml", "ActivityNoButton");
            if (item is UIScheduledConferenceActivity)
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/ActivitiesButtonTemplates.xaml", "ActivityButtonShowPStn");
            // Any other item, null included, gets no template, leaving WPF to choose its default
            // presentation.
            return null;
        }
    }
}
