/*
 * Picks the container style for an event item by runtime type and looks each style up by key in
 * one XAML dictionary. Incoming and accepted invitations share a style, as do live, missed and
 * scheduled conferences and the two bundled conference kinds, while help events get their own.
 * Anything else, null included, falls through to the empty container style rather than null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Events;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class EventsContainerSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is UIIncomingContactInvitationEvent || item is UIAcceptedContactInvitationEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "IncomingInvitationContainerStyle");
            }
            if(item is UILiveConferenceEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "ConferenceEventContainerStyle");
            }
            // Each conference type has its own check even though three return the same key, so
            // changing one key changes only that type's container.
            if (item is UIMissedConferenceEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "ConferenceEventContainerStyle");
            }
            if (item is UIScheduledConferenceEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "ConferenceEventContainerStyle");
            }
            // The bundled checks come after the plain missed and scheduled ones, so an item that
            // passes both tests takes the plain conference style.
            if (item is UIMissedBundeledConferenceEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "ConferenceBundeledContainerStyle");
            }
            if (item is UIScheduledBundeledConferenceEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "ConferenceBundeledContainerStyle");
            }
            if (item is UIHelpEvent)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "HelpEventContainerStyle");
            }
            return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Events/ContainerTemplates.xaml", "EmptyEventContainerStyle");

        }
    }
}
