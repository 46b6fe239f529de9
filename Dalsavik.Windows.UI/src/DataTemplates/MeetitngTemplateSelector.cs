using System;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    /// <summary>
    /// Picks the meeting list item template from the type of the meeting's last event, loaded by
    /// key from MeetingsItemsTemplate.xaml.
    /// </summary>
    internal class MeetitngTemplateSelector :  DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The cast result is dereferenced without a check, so every item bound here must be a
            // UIMeeting; one without a LastEvent gets "Default".
            var meeting = item as UIMeeting;
            switch (meeting.LastEvent?.Type)
            {
                // Sent and received messages share one template, and every type not listed falls
                // through to "Default".
                case UIMeetingType.MessageSent:
                case UIMeetingType.MessageReceived:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Meetings/MeetingsItemsTemplate.xaml", "Message");
                case UIMeetingType.MeetingCeated:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Meetings/MeetingsItemsTemplate.xaml", "Empty");
                default:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Meetings/MeetingsItemsTemplate.xaml", "Default");
            }
        }
    }
}
