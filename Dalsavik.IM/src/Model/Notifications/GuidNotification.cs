/*
 * Immutable notification that carries one Guid, set in the constructor and read through the Guid
 * property.
 */
using System;

namespace Dalsavik.IM.Model.Notifications
{
    public class GuidNotification : INotification
    {
        private readonly Guid m_guid;

        public GuidNotification(Guid guid)
        {
            m_guid = guid;
        }

        public Guid Guid
        {
            get { return m_guid; }
        }
    }
}
