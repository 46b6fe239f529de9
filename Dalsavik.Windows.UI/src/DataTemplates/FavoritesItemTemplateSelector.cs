/*
 * Gives contact, group and action favorites their item templates from one XAML file, covering the
 * same three types as the favorites container selector. The first matching type wins, and other
 * items and null get null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Favorites;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class FavoritesItemTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UIContactFavorite)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Favorites/FavoritesItemsTemplate.xaml", "ContactFavoriteItemTemplate");
            }
            if (item is UIGroupFavorite)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Favorites/FavoritesItemsTemplate.xaml", "GroupFavoriteItemTemplate");
            }
            if (item is UIActionFavorite)
            {
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Favorites/FavoritesItemsTemplate.xaml", "ActionFavoriteItemTemplate");
            }
            return null;
        }
    }
}
