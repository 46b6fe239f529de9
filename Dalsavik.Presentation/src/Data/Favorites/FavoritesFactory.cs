/*
 * Turns a domain favorite into a UI favorite by its type, and throws for any type other than
 * Contact or Group.
 */
using System;
using System.Linq;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.Presentation.Data.Favorites
{
  internal class FavoritesFactory
  {
    public static UIBaseFavorite Create(IFavorite fav)
    {
      switch (fav.Type)
      {
        case FavoriteType.Contact:
          // Only the first id is used; an empty list yields Guid.Empty.
          Guid uid = fav.Contacts.FirstOrDefault();
          return new UIContactFavorite(uid);

        case FavoriteType.Group:
          return new UIGroupFavorite(fav.Contacts);

        default:
          throw new Exception("Missing or bad event type");
      }
    }
  }
}
