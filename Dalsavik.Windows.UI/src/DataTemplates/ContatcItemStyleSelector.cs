/*
 * Returns one of five styles supplied from outside, chosen by the item's runtime type; the tests
 * run in order and the first match wins.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ContactsEvents;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ContatcItemStyleSelector : StyleSelector
    {
        /// <summary>
        /// Each style is set through its property; one left unset makes SelectStyle return null for
        /// its type.
        /// </summary>
        public Style Contacts { get; set; }
        public Style Groups { get; set; }
        public Style Invitations { get; set; }
        public Style DemoConf { get; set; }
        public Style FavoriteContact { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is UIContact)
            {
                return Contacts;
            }
            else if (item is UsersGroup)
            {
                return Groups;
            }
            else if (item is UIReceivedContactEvent)
            {
                return Invitations;
            }
            else if (item is Dalsavik.Presentation.Data.ConferenceHistory.UIDemoConferenceHistory)
            {
                return DemoConf;
            }
            else if (item is Dalsavik.Presentation.Data.Favorites.UIContactFavorite)
            {
                return FavoriteContact;
            }
            // Any other type, and null, gets no style from this selector.
            return null;
        }
    }
}
