using System;
using System.Collections.Generic;

using Dalsavik.IM.Engine.DataStore;


namespace Dalsavik.IM.Model.Domain.Events
{
    /// <summary>
    /// Values are fixed integers that leave no gaps from 1 to 11; keep them unchanged, since stored
    /// or received events may hold them as numbers.
    /// </summary>
    public enum EVENT_TYPE
    {
        INCOMING_CONTACT_INVITATION = 1,
        OUTGOING_CONTACT_INVITATION = 2,
        ACCEPTED_CONTACT_INVITATION = 3,

        SUGGESTED_CONTACT = 4,

        LIVE_CONFERENCE = 5,
        MISSED_CONFERENCE = 6,

        SCHEDULED_CONFERENCE = 7,
        /// <summary>
        /// Bundle types sit next to their single-event types but take their own number, so a filter
        /// on one type misses the other.
        /// </summary>
        SCHEDULED_CONFERENCE_BUNDLE = 8,

        SUGGESTED_CONTACT_BUNDLE = 9,

        MISSED_CONFERENCE_BUNDLE = 10,

        OUTGOING_EXTERNAL_CONTACT_INVITATION = 11
    }

    /// <summary>
    /// Keyed by Guid through IHasKey, so a data store can look events up by that key; update copies
    /// from another event instead of replacing the instance.
    /// </summary>
    public interface IEvent : IHasKey<Guid>
    {
        // The id of the event
        Guid Id
        {
            get;
        }

        // The type of the event type
        EVENT_TYPE Type
        {
            get;
        }

        // The time of the event
        DateTime TimeStamp
        {
            get;
        }

        // Read status on the event
        bool Readed
        {
            get;
        }

        // Informations associated to the event 
        Dictionary<string, string> Params
        {
            get;
        }

        // Update informations based on an event
        void update(IEvent src);
    }
}
