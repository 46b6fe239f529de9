/*
 * Looks up a user by e-mail address on the server and returns the match as a short profile. The
 * search runs over a session that is disposed before any mapping happens. A reply without a
 * contact yields a SearchContactResult whose User is null rather than an error.
 */
using AutoMapper;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;
using ShortProfile = Dalsavik.IM.Model.Domain.ShortProfile;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Handler on search contact by mail.
	/// </summary>
	internal class SearchContactByMailHandler : RequestHandler<SearchContactByMailRequest, SearchContactResult>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly ISessionStore m_sessionStore;
		private readonly IMappingEngine m_mappingEngine;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public SearchContactByMailHandler(ISessionStore sessionStore, IMappingEngine mappingEngine)
		{
			m_sessionStore = sessionStore;
			m_mappingEngine = mappingEngine;
		}

		public override Response Handle(SearchContactByMailRequest request)
		{
			ContactByLoginFoundResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoSearch(session, request);
			}

			// The profile stays null when the reply has no contact, so callers must check User
			// before using it.
			ShortProfile profile = null;
			if (response.HasContact)
			{
				profile = m_mappingEngine.Map<ShortProfile>(response.Contact);                
			}

			return new SearchContactResult { User = profile };
		}

		protected virtual ContactByLoginFoundResponse DoSearch(ISession session, SearchContactByMailRequest request)
		{
			// The reply is expected as the ContactByLoginFoundResponse extension. Unlike the
			// external login, no explicit timeout or error callback is passed.
			var response = session.Request<ContactByLoginFoundResponse>(RequestBuilder.SearchByMail(request.Mail), DalsavikResponse.ContactByLoginFoundResponse);
			return response;
		}
	}
}
