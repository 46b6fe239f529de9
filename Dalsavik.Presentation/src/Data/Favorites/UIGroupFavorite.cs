/*
 * Favorite for a group of contact ids, wrapped in a ContactsCollection. It is valid while that
 * collection yields at least one element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.Presentation.Data.Favorites
{
  public class UIGroupFavorite : UIBaseFavorite
  {
    public UIGroupFavorite(IEnumerable<Guid> contactsID)
    {
      this.Contacts = new ContactsCollection(contactsID);
    }

    public ContactsCollection Contacts
    {
      get;
      private set;
    }

    #region UIBaseFavorite
    public override bool IsValid
    {
      get { return Contacts.Any(); }
    }
    #endregion
  }
}
