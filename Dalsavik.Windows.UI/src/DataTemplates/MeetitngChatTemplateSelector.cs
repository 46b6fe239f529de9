/*
 * Picks a chat template for each UIMeetingEvent. Sent messages use the outgoing template, received
 * ones use the incoming template, and every other event type uses the dictionary's "Default"
 * template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    class MeetitngChatTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items must be UIMeetingEvent; any other item makes the as-cast null, and reading
            // Type then throws.
            UIMeetingEvent message = item as UIMeetingEvent;

            switch (message.Type)
            {
                case UIMeetingType.MessageSent:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Chat/ChatItemsTemplate.xaml", "OutgoingChatTemplate");
                case UIMeetingType.MessageReceived:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Chat/ChatItemsTemplate.xaml", "IncomingChatTemplate");
                // LocalTextOutgoing and LocalTextIncoming are not matched above, so they take this
                // default template.
                default:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Chat/ChatItemsTemplate.xaml", "Default");
            }
        }
    }
}
