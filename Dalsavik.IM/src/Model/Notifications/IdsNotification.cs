/*
 * Notification that carries a sequence of Guids. The reference passed in is kept as it is and is
 * not copied or enumerated here.
 */
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Notifications
{
    public class IdsNotification : INotification
    {
        private readonly IEnumerable<Guid> m_Ids;

        public IdsNotification(IEnumerable<Guid> ids)
        {
            m_Ids = ids;
        }

        public IEnumerable<Guid> Ids
        {
            get { return m_Ids; }
        }
    }
}
