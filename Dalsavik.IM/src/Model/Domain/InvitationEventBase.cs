using System;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// Common base of the contact invitation events: date, state and the executor that sends
    /// their requests. Type starts as PENDING.
    /// </summary>
    internal abstract class InvitationEventBase : IEvent
    {
        protected readonly IRequestExecutor RequestExecutor;

        protected InvitationEventBase(IRequestExecutor requestExecutor)
        {
            RequestExecutor = requestExecutor;
        }

        public event EventHandler<NotificationEventArgs<ContactEventTypeNotification>> OnTypeUpdated;

        public abstract Guid Key { get; }

        public DateTime Date { get; set; }

        public ContactEventType Type { get; set; }

        /// <summary>
        /// Stores the new state before notifying, so handlers read it from the event.
        /// </summary>
        internal void RaiseTypeUpdated(ContactEventType newType)
        {
            Type = newType;
            if (OnTypeUpdated != null)
                OnTypeUpdated(this, new NotificationEventArgs<ContactEventTypeNotification>(new ContactEventTypeNotification { NewType = newType }));
        }
    }
}
