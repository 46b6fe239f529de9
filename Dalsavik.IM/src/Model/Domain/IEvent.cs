using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Notifications;

namespace Dalsavik.IM.Model.Domain
{
    /// <summary>
    /// A contact invitation event (received or sent), keyed by the contact it concerns. Not the
    /// feed event of Dalsavik.IM.Model.Domain.Events.
    /// </summary>
    public interface IEvent : IHasKey<Guid>
    {
        event EventHandler<NotificationEventArgs<ContactEventTypeNotification>> OnTypeUpdated;

        DateTime Date { get; }
        ContactEventType Type { get; }
    }
}
