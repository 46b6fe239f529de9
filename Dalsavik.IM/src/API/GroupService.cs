/*
 * Loads and adds groups by dispatching requests through the executor, and republishes group-added
 * events from the broker as OnNewGroup. AddGroup returns nothing itself; the caller's callback
 * goes to the executor with the request, while GroupAdded events reach OnNewGroup subscribers on
 * their own path.
 */
using System;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Events;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    internal class GroupService : IGroupService
	{
		private readonly IRequestExecutor m_requestExecutor;

		public GroupService(IRequestExecutor requestExecutor)
		{
			m_requestExecutor = requestExecutor;
		}

		public event EventHandler<NotificationEventArgs<GroupNotification>> OnNewGroup;

		public void LoadGroups(Action<Model.ExecutionCallback<GroupsLoadedResult>> callback)
		{
			m_requestExecutor.DispatchAsync(new LoadGroupsRequest(), callback);
		}

		public void AddGroup(string name, Action<Model.ExecutionCallback<GroupAddedResult>> callback)
		{
			m_requestExecutor.DispatchAsync(new AddGroupRequest()
			{
				Name = name
			}, callback);
		}

		[SubscribesTo("GroupAdded")]
		public void GroupAdded(object sender, GroupEventArgs e)
		{	
			// Wraps e.Group in a new GroupNotification; with no subscriber, the event is
			// discarded.
			if (OnNewGroup != null)
				OnNewGroup(this, new NotificationEventArgs<GroupNotification>(new GroupNotification(e.Group)));
		}
	}
}
