/*
 * Favorite for a single contact, looked up once through the contact manager when it is
 * constructed. It is valid only if that lookup found a contact.
 */
using System;

namespace Dalsavik.Presentation.Data.Favorites
{
  public class UIContactFavorite : UIBaseFavorite
  {
    public UIContactFavorite(Guid contactID)
    {
      this.Contact = ViewModelLocator.Instance.ContactManager.GetContact(contactID);
    }
    public UIBaseContact Contact
    {
      get;
      private set;
    }


    #region UIBaseFavorite
    public override Boolean IsValid
    {
      get { return Contact != null; }
    }
    #endregion
  }
}
