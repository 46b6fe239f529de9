/*
 * Opens a session from the store, sends the referral program request through the overridable
 * DoLoad, closes the session, and only then builds the result from the reply's two counts.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services.Session;
using Dalsavik.Protobuf.Protocol;
using LoadReferralProgramRequest = Dalsavik.IM.Model.Requests.LoadReferralProgramRequest;
using Response = Dalsavik.IM.Engine.Execution.Response;

namespace Dalsavik.IM.Handlers
{
	/// <summary>
	/// Fetches the referral counts from the server; nothing is cached.
	/// </summary>
	internal class LoadReferralProgramHandler : RequestHandler<LoadReferralProgramRequest, ReferralProgramResult>
	{
		/// <summary>
		/// The only dependency; each Handle call opens its own session from it.
		/// </summary>
		private readonly ISessionStore m_sessionStore;

		public LoadReferralProgramHandler(ISessionStore sessionStore)
		{
			m_sessionStore = sessionStore;
		}

		public override Response Handle(LoadReferralProgramRequest request)
		{
			ReferralProgramLoadedResponse response;
			using (ISession session = m_sessionStore.OpenSession())
			{
				response = DoLoad(session, request);
			}

			// Only the sent and qualified invitation counts are copied from the reply.
			return new ReferralProgramResult { SentInvitations = response.SentInvitations,
				QualifiedInvitations = response.QualifiedInvitations };
		}

		/// <summary>
		/// Virtual so a subclass can replace the server call; the request argument is not used when
		/// building the protocol message.
		/// </summary>
		protected virtual ReferralProgramLoadedResponse DoLoad(ISession session, LoadReferralProgramRequest request)
		{
			return session.Request<ReferralProgramLoadedResponse>(Protobuf.Model.RequestBuilder.LoadReferralProgram(), DalsavikResponse.ReferralProgramLoadedResponse);
		}
	}

}
