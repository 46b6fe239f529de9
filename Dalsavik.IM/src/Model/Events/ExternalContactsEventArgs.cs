/*
 * Event payload listing the profiles matched from an external network's contacts, each flagged as
 * new or existing.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Events
{
    public class ContactMatched
    {
        public bool IsNewContact { get; internal set; }
        /// <summary>
        /// Exposes the internal short profile through its base interface only.
        /// </summary>
        public IBaseProfile Contact { get { return this.InternalProfile; } }
        internal ShortProfile InternalProfile { get; set; }
    }

    public class ExternalContactsEventArgs : EventArgs
    {
        public IEnumerable<ContactMatched> Matches { get; set; }
        public ExternalNetworkType Network { get; set; }
    }
}
