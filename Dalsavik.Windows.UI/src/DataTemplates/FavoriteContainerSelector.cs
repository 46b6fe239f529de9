/*
 * Maps contact, group and action favorites to their container styles, all keyed in one XAML file.
 * The first matching type wins, and anything else, null included, gets null, so the container gets
 * no style from this selector.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Favorites;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class FavoriteContainerSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is UIContactFavorite)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Favorites/FavoritesItemsContainers.xaml", "ContactFavoriteContainerStyle");
            }
            
            // Group favorites are checked separately from contact favorites and get their own
            // container style.
            if (item is UIGroupFavorite)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Favorites/FavoritesItemsContainers.xaml", "GroupFavoriteContainerStyle");
            }

            if (item is UIActionFavorite)
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Favorites/FavoritesItemsContainers.xaml", "ActionFavoriteContainerStyle");
            }
            return null;
        }
    }
}
