/*
 * Lets callers load or clear activities, and relays activity events from the event broker as this
 * service's own notifications. Each call builds a request with no fields and hands it, with the
 * caller's callback, to the injected executor, so results come back through the callback rather
 * than as return values. The two handlers are bound to broker topics by their SubscribesTo names
 * and wrap each event's history in an ActivityNotification.
 */
using System;
using Dalsavik.IM.Engine;
using Dalsavik.IM.Engine.EventBroker;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Events;

namespace Dalsavik.IM.API
{
    internal class ActivityService : IActivityService
    {
        private readonly Services.IRequestExecutor m_executor;



        public ActivityService(Services.IRequestExecutor executor)
        {
            m_executor = executor;
        }


        public void LoadActivities(Action<Model.ExecutionCallback<ActivitiesLoadedResult>> callback)
        {
            m_executor.DispatchAsync(new LoadActivitiesRequest(), callback);
        }


        public void ClearActivities(Action<Model.ExecutionCallback<DateResult>> callback)
        {
            m_executor.DispatchAsync(new ClearActivitiesRequest(), callback);
        }



        public event EventHandler<NotificationEventArgs<ActivityNotification>> OnActivityAdded;
        public event EventHandler<NotificationEventArgs<ActivityNotification>> OnActivityDeleted;




        [SubscribesTo("ActivityAdded")]
        public void ActivityAdded(object sender, ActivityEventArgs e)
        {
            // When nothing is subscribed, no notification is built; otherwise listeners see this
            // service as the sender, not the broker.
            if (OnActivityAdded != null)
                OnActivityAdded(this, new NotificationEventArgs<ActivityNotification>(new ActivityNotification(e.History)));
        }


        [SubscribesTo("ActivityDeleted")]
        public void ActivityDeleted(object sender, ActivityEventArgs e)
        {
            if (OnActivityDeleted != null)
                OnActivityDeleted(this, new NotificationEventArgs<ActivityNotification>(new ActivityNotification(e.History)));
        }
    }
}
