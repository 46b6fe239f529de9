/*
 * Response holding IContact items; InternalContacts filters them to concrete Contact objects,
 * skipping any others.
 */
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Results;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.Execution;

namespace Dalsavik.IM.Model.Results
{
    public class ContactsLoadedResult : Response, IResult
    {
        public IEnumerable<IContact> Contacts { get; set; }

        internal IEnumerable<Contact> InternalContacts
        {
            get
            {
                // OfType throws when Contacts is null, so Contacts must be set first.
                return Contacts.OfType<Contact>();
            }
        }
    }
}
