/*
 * Selects the data template for an event item by testing its runtime type in a fixed order and
 * returning on the first match. Most types have their own XAML file and a key equal to the type
 * name. The bundled missed, scheduled and suggested kinds share the file of their plain
 * counterpart under their own key. Help events use their runtime type name as the key, and
 * unmatched items or null yield null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Events;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class EventsTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIAcceptedContactInvitationEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIAcceptedContactInvitationEvent.xaml", "UIAcceptedContactInvitationEvent");
            }
            if (item is UIIncomingContactInvitationEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIIncomingContactInvitationEvent.xaml", "UIIncomingContactInvitationEvent");
            }
            // The external outgoing invitation is tested before the plain outgoing one, so an item
            // that is both gets the external template.
            if (item is UIOutgoingExternalContactInvitationEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIOutgoingExternalContactInvitationEvent.xaml", "UIOutgoingExternalContactInvitationEvent");
            }
            if (item is UIOutgoingContactInvitationEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIOutgoingContactInvitationEvent.xaml", "UIOutgoingContactInvitationEvent");
            }

            if (item is UILiveConferenceEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UILiveConferenceEvent.xaml", "UILiveConferenceEvent");
            }
            if (item is UIMissedConferenceEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIMissedConferenceEvent.xaml", "UIMissedConferenceEvent");
            }


            // Plain missed is tested first, so an item that is both a missed and a bundled missed
            // conference event gets the plain template.
            if (item is UIMissedBundeledConferenceEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIMissedConferenceEvent.xaml", "UIMissedBundeledConferenceEvent");
            }
            if (item is UIScheduledConferenceEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIScheduledConferenceEvent.xaml", "UIScheduledConferenceEvent");
            }
            if (item is UIScheduledBundeledConferenceEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIScheduledConferenceEvent.xaml", "UIScheduledBundeledConferenceEvent");
            }
            if (item is UISuggestedContactEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UISuggestedContactEvent.xaml", "UISuggestedContactEvent");
            }

            if (item is UISuggestedBundeledContactEvent)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UISuggestedContactEvent.xaml", "UISuggestedBundeledContactEvent");
            }
            if (item is UIHelpEvent)
            {
                // The key is item.GetType().Name, so each concrete help event class needs a
                // template named after its class in UIHelpEvent.xaml; for example, a plain
                // UIHelpEvent looks up the key UIHelpEvent.
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Events/UIHelpEvent.xaml", item.GetType().Name);
            }
            return null;
        }
    }
}
