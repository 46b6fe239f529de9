/*
 * Holds the favorites sequence passed to the constructor and returns that same reference from
 * Favorites; the field is readonly, so the notification never points at another sequence.
 */
using System.Collections.Generic;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.IM.Model.Notifications
{
    /// <summary>
    /// Immutable favorites payload.
    /// </summary>
    public class FavoriteUpdatedNotification : INotification
    {
        private readonly IEnumerable<IFavorite> m_favorites;

        public FavoriteUpdatedNotification(IEnumerable<IFavorite> favorites)
        {
            m_favorites = favorites;
        }

        public IEnumerable<IFavorite> Favorites
        {
            get { return m_favorites; }
        }
    }
}
