/*
 * Chooses item templates for a mixed contact list that can hold contacts, groups, received contact
 * events, demo conferences, and contact or group favorites. Every template comes from one XAML
 * dictionary, the type tests run in order and return on the first match, and anything unmatched,
 * null included, yields null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Data.ContactsEvents;
using Dalsavik.Presentation.Data.Favorites;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ContactListTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIContact)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "ContactItemTemplate");
            }
            // CustomUsersGroup is tested before UsersGroup, so an item that passes both checks
            // gets the custom group template; swapping the two checks would change which template
            // such an item gets.
            if (item is CustomUsersGroup)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "CustomGroupItemTemplate");
            }
            if (item is UsersGroup)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "DefaultGroupItemTemplate");
            }
            if (item is UIReceivedContactEvent)
            {
                // This key is the bare type name, with no Template suffix like the other keys in
                // this file.
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "UIReceivedContactEvent");
            }
            if(item is UIDemoConferenceHistory)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "UIConferenceDemoActivityTemplate");
            }
            if (item is UIContactFavorite)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "ContactFavoriteItemTemplate");
            }
            if (item is UIGroupFavorite)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Contacts/ContactsItemsTemplates.xaml", "GroupFavoriteItemTemplate");
            }
            return null;
        }
    }
}
