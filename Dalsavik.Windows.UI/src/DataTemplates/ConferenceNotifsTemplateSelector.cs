/*
 * Picks the data template for a conference notification by testing the item's runtime type against
 * four alert types in order. Every template comes from the same XAML dictionary, looked up by key
 * through ResourceLocator, and any non-null item that matches none of the types gets the basic
 * notification template.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Notifs;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ConferenceNotifsTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // The checks run top to bottom and the first match wins, so an item that is more than
            // one of these types gets the earliest template listed.
            if (item is WhisperInvitationRecivedAlert)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesNotifs/NotifsTemplates.xaml", "WhisperInvitationRecivedAlertTemplate");
            }
            else if (item is WhisperInvitationSentAlert)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesNotifs/NotifsTemplates.xaml", "WhisperInvitationSentAlertTemplate");
            }
            else if (item is WhisperAlert)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesNotifs/NotifsTemplates.xaml", "WhisperAlertTemplate");
            }
            else if (item is ChatAlert)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesNotifs/NotifsTemplates.xaml", "ChatAlertTemplate");
            }

            return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ConferencesNotifs/NotifsTemplates.xaml", "BasicNotifTemplate");
        }
    }
}
