using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact group, keyed by its GroupId. Rename and removal only dispatch requests; the
    /// events tell when they took effect.
    /// </summary>
    public interface IGroup : IHasKey<GroupId>
    {
        event EventHandler<NotificationEventArgs<StringNotification>> OnNameUpdated;
        event EventHandler OnRemoved;

        GroupId Id { get; }
        string Name { get; }

        void UpdateName(string newName, Action<ExecutionCallback> callback);
        void Remove(Action<ExecutionCallback> callback);
    }
}
