/*
 * Fetches the logged-in user's own profile, maps the server response to a UserProfile and returns
 * it in the result. The server call runs in a short-lived session through the virtual DoLoad. The
 * user id is then taken from the session holder rather than the response, so the holder must
 * already hold the id set at login. Unlike the other load handlers, nothing is stored in a
 * repository.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;
using Dalsavik.IM.Services.Session;
using AutoMapper;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.IM.Model.Domain;
using LoadOwnProfileRequest = Dalsavik.IM.Model.Requests.LoadOwnProfileRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	internal class LoadOwnProfileHandler : RequestHandler<LoadOwnProfileRequest, ProfileLoadedResult>
	{
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		private readonly IUserSessionHolder m_sessionHolder;

		// ReSharper disable once UnusedMember.Global
		public LoadOwnProfileHandler(ISessionStore sessionStore, IUserSessionHolder sessionHolder, IMappingEngine mappingEngine)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
			m_sessionHolder = sessionHolder;
		}

		public override Response Handle(LoadOwnProfileRequest request)
		{
			OwnProfileLoadedResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLoad(session, request);
			}

			{
				// Mapping runs after the session is disposed and works only on the response
				// already received.
				UserProfile profile = m_mappingEngine.Map<UserProfile>(response);

				// The id is taken from the session holder.
				profile.UserId = m_sessionHolder.Id;

				return new UserProfileLoadedResult { Profile = profile };
			}
		}

		protected virtual OwnProfileLoadedResponse DoLoad(ISession session, LoadOwnProfileRequest request)
		{
			OwnProfileLoadedResponse response = session.Request<OwnProfileLoadedResponse>(Protobuf.Model.RequestBuilder.LoadOwnProfile(), DalsavikResponse.OwnProfileLoadedResponse);
			return response;
		}
	}
}
