/*
 * Selects the data template for a contact event from four event types, each backed by its own XAML
 * file. These lookups pass only an assembly name and a path with no key, unlike the other
 * selectors here, and unmatched items and null get null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ContactsEvents;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ContactEventsTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIReceivedContactEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ContactEvents/UIReceivedContactEventTemplate.xaml");
            }
            if (item is UIRequestedContactEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ContactEvents/UIRequestedContactEventTemplate.xaml");
            }
            if (item is UIRequestedByMailContactEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ContactEvents/UIRequestedByMailContactEventTemplate.xaml");
            }

            // The first match wins, so an item of more than one listed type takes the earlier
            // template.
            if (item is UIRequestedExternalEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ContactEvents/UIRequestedExternalEventTemplate.xaml");
            }
           
            return null;
        }
    }
}
