/*
 * Fetches the user's favorites from the server and returns them as domain objects. DoLoad sends a
 * LoadFavorites request with no parameters. Handle maps the whole
 * FavoritesLoadedResponse.FavoritesList to a List<Favorite> in one AutoMapper call, after the
 * session has been disposed. Nothing is stored locally, so each call reflects the server's current
 * list.
 */
#region

using System.Collections.Generic;
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using LoadFavoritesRequest = Dalsavik.IM.Model.Requests.LoadFavoritesRequest;
using Favorite = Dalsavik.IM.Model.Domain.Favorite;
using Response = Dalsavik.IM.Engine.Execution.Response;

#endregion

namespace Dalsavik.IM.Handlers
{
  internal class LoadFavoritesHandler : RequestHandler<LoadFavoritesRequest, LoadFavoriteResult>
  {
    #region ctor
    public LoadFavoritesHandler(
      ISessionStore sessionStore,
      IMappingEngine mappingEngine)
    {
      m_sessionStore = sessionStore;
      m_mappingEngine = mappingEngine;
    }

    #endregion

    #region Methods

    #region Overrides of RequestHandler<LoadFavoritesRequest,FavoriteResult>

    public override Response Handle(LoadFavoritesRequest request)
    {
      FavoritesLoadedResponse response;
      using (ISession session = m_sessionStore.OpenSession())
      {
        response = DoLoad(session, request);
      }

      // Mapping is done after the session is closed, so a mapping failure cannot keep a session
      // open.
      var favorites = m_mappingEngine.Map<List<Favorite>>(response.FavoritesList);
      return new LoadFavoriteResult
      {
        Favorites = favorites
      };
    }

    /// <summary>
    /// Virtual, so the server call can be replaced in a subclass while the mapping in Handle stays
    /// the same.
    /// </summary>
    protected virtual FavoritesLoadedResponse DoLoad(ISession session, LoadFavoritesRequest request)
    {
      var response = session.Request<FavoritesLoadedResponse>(
        RequestBuilder.LoadFavorites(),
        DalsavikResponse.FavoritesLoadedResponse);
      return response;
    }

    #endregion

    #endregion

    #region Fields

    private readonly ISessionStore m_sessionStore;
    private readonly IMappingEngine m_mappingEngine;

    #endregion
  }
}
