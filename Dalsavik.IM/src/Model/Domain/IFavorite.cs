/*
 * A favorite entry of some FavoriteType, listing the ids of its contacts.
 */
using System;
using System.Collections.Generic;

namespace Dalsavik.IM.Model.Domain
{
    public interface IFavorite
    {
        Guid Id { get; }
        FavoriteType Type { get; }
        IEnumerable<Guid> Contacts { get; }
    }
}
