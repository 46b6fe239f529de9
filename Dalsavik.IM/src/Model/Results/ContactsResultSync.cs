/*
 * Response summarising a contact sync with one external network: four counts, the network, and the
 * unmatched external contacts kept as a concrete internal list.
 */
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Results
{
    public class ContactsResultSync : Response, IResult
    {
        public int NbNonDalsavikContacts { get; internal set; }
        public int NbScanned { get; internal set; }
        public int NbMached { get; internal set; }
        public int NbNewMached { get; internal set; }

        public bool HasInfos
        {
            get
            {
                // Only the non-Dalsavik count and the matched count are checked; NbScanned and
                // NbNewMached play no part.
                return NbNonDalsavikContacts != 0 || NbMached != 0;
            }
        }
        public List<IExternalContact> NonDalsavikContacts
        {
            get
            {
                // Builds a new list on each read, so edits to the returned list are not kept; it
                // throws while the internal list is null.
                return InternalNonDalsavikContacts.ToList<IExternalContact>();
            }
        }

        public ExternalNetworkType Network { get; internal set; }

        internal List<ExternalContact> InternalNonDalsavikContacts
        {
            get;
            set;
        }
    }
}
