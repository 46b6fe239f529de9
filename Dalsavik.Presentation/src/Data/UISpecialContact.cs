/*
 * Contact item that is outside the list when built from an id or a bare profile; for a model
 * contact it is outside only while its group type is Received or Requested.
 */
namespace Dalsavik.Presentation.Data
{
    using System;
    using Dalsavik.IM.Model.Domain;

    public class UISpecialContact : UIBaseContact
    {
        public UISpecialContact(Guid ID): base(ID)
        {
            IsInContactList = false;
        }

        public UISpecialContact(IContact  contact): base(contact)
        {
            IsInContactList = ! (contact.GroupId.Type == GroupType.Received || contact.GroupId.Type == GroupType.Requested);
        }
        public UISpecialContact(IBaseProfile  profile): base(profile)
        {
            IsInContactList = false;
        }
    }
}
