using System;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.API
{
    /// <summary>
    /// Conference history: loading, clearing and the added or deleted entries.
    /// </summary>
    public interface IActivityService
    {
        void LoadActivities(Action<ExecutionCallback<ActivitiesLoadedResult>> callback);

        void ClearActivities(Action<ExecutionCallback<DateResult>> callback);

        event EventHandler<NotificationEventArgs<ActivityNotification>> OnActivityAdded;
        event EventHandler<NotificationEventArgs<ActivityNotification>> OnActivityDeleted;
    }
}
