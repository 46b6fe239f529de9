/*
 * A favorite list with a type and id; contact ids live in InternalContacts and reach callers only
 * as IEnumerable<Guid>.
 */
using System;
using System.Collections.Generic;
using Dalsavik.IM.Model;

namespace Dalsavik.IM.Model.Domain
{
  internal class Favorite : IFavorite
  {
    public FavoriteType Type
    {
      get;
      set;
    }

    public IEnumerable<Guid> Contacts
    {
      get { return InternalContacts; }
    }

    internal List<Guid> InternalContacts { get; set; }
    public Guid Id { get; internal set; }
  }
}
