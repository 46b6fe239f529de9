/*
 * Immutable notification that carries a single GroupId, fixed in the constructor and exposed
 * read-only through GroupId.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class GroupIdNotification : INotification
    {
        private readonly GroupId m_groupId;

        public GroupIdNotification(GroupId groupId)
        {
            m_groupId = groupId;
        }

        public GroupId GroupId
        {
            get { return m_groupId; }
        }
    }
}
