/*
 * Small event payload types, each carrying one sequence: meetings, ids, events, contacts or
 * favorites.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Meetings;

namespace Dalsavik.IM.Model.Events
{
    internal class MeetingsArgs : EventArgs
    {
        public IEnumerable<IMeeting> Meetings { get; internal set; }
    }

    internal class IdsEventArgs : EventArgs
    {
        public IEnumerable<Guid> Ids { get; internal set; }
    }

    /// <summary>
    /// Domain.Events.IEvent is qualified by namespace, so this type uses the events namespace's
    /// IEvent.
    /// </summary>
    internal class EventEventArgs : EventArgs
    {
        public IEnumerable<Domain.Events.IEvent> Events { get; internal set; }
    }

    internal class ContactsEventArgs : EventArgs
    {
        public IEnumerable<Contact> Contacts { get; set; }
    }

    public class FavoriteUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// The internal constructor and private setter let only this assembly create the args and
        /// fix the favorites, while any subscriber can read them.
        /// </summary>
        internal FavoriteUpdatedEventArgs(IEnumerable<IFavorite> favorites)
        {
            this.Favorites = favorites;
        }

        public IEnumerable<IFavorite> Favorites { get; private set; }
    }
}
