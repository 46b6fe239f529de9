/*
 * Notification that carries ContactMatched results for one ExternalNetworkType. Both values are
 * settable, and Matches stays null until someone assigns it.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;

namespace Dalsavik.IM.Model.Notifications
{
    public class ExternalContactsNotification : INotification
    {
        public ExternalContactsNotification()
        {
        }

        public IEnumerable<ContactMatched> Matches { get; set; }
        public ExternalNetworkType Network { get; set; }
    }
}
