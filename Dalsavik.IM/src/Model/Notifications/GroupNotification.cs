/*
 * Immutable notification that wraps one IGroup reference, assigned in the constructor and returned
 * unchanged by Group.
 */
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    public class GroupNotification : INotification
    {
        private readonly IGroup m_group;

        public GroupNotification(IGroup group)
        {
            m_group = group;
        }

        public IGroup Group
        {
            get { return m_group; }
        }
    }
}
