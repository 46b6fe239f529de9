/*
 * Declares loading and creating contact groups, plus an event for a new group.
 */
using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Contact groups.
    /// </summary>
    public interface IGroupService
    {
        event EventHandler<NotificationEventArgs<GroupNotification>> OnNewGroup;

        void LoadGroups(Action<ExecutionCallback<GroupsLoadedResult>> callback);

        /// <summary>
        /// A group is created from its name alone, and the callback gets a GroupAddedResult.
        /// </summary>
        void AddGroup(string name, Action<ExecutionCallback<GroupAddedResult>> callback);
    }
}
