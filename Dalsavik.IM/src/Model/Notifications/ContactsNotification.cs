/*
 * Notification that lists contacts and can be built either from a sequence or from a single
 * contact.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class ContactsNotification : INotification
    {
        public ContactsNotification(IEnumerable<IContact> contacts)
        {
            Contacts = contacts;
        }

        public ContactsNotification(IContact contact)
        {
            // A single contact is wrapped in a one-element list so that Contacts starts out as an
            // enumerable sequence.
            Contacts = new List<IContact>() { contact };
        }

        public IEnumerable<IContact> Contacts { get; set; }
    }
}
