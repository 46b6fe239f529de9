/*
 * Gives received contact events their own container style and every other item, null included, the
 * invitation-sent style; both styles are looked up by key in the same XAML file.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ContactsEvents;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class ContactEventsContainerSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is UIReceivedContactEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/ContactEvents/EventsContainerTemplate.xaml", "InvitationReciveEventTempalte");
            }
            return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/ContactEvents/EventsContainerTemplate.xaml", "InvitationSentEventTempalte");
        }
    }
}
