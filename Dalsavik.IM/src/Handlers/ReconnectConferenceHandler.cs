/*
 * Rejoins a stored conference by looking it up by ID and letting the reconnection policy repeat a
 * join request for it. When the policy gives up, the request fails with a
 * ConnectionFailedException that reports the number of attempts. On success, the result wraps the
 * repository's conference object.
 */
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Repositories;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Handlers
{
	internal class ReconnectConferenceHandler : RequestHandler<ReconnectConferenceRequest, ConferenceResult>
	{
		// ReSharper disable FieldCanBeMadeReadOnly.Local
		private readonly IConferenceRepository m_repository;
		private readonly IRequestExecutor m_requestExecutor;
		private readonly IUserSessionHolder m_userSessionHolder;
		private readonly IReconnectionPolicy m_reconnectionPolicy;
		// ReSharper restore FieldCanBeMadeReadOnly.Local

		public ReconnectConferenceHandler(IConferenceRepository repository, IUserSessionHolder userSessionHolder, IReconnectionPolicy reconnectionPolicy, IRequestExecutor requestExecutor)
		{
			m_requestExecutor = requestExecutor;
			m_repository = repository;
			m_userSessionHolder = userSessionHolder;
			m_reconnectionPolicy = reconnectionPolicy;
		}

		public override Response Handle(ReconnectConferenceRequest request)
		{
			var conference = m_repository.FindById(request.ConferenceId);
			var join = new JoinConferenceRequest
             {
                 Conference = conference
             };

			// The first lambda is the attempt the policy repeats. The second lambda receives the
			// attempt count when the policy stops and throws, for example "Unable to reconnect
			// after: 3 attempt(s)".
			m_reconnectionPolicy.Reconnect(() => DoJoin(join), (nbAttempts) =>
			                                                     {
			                                                     	throw new ConnectionFailedException(string.Format("Unable to reconnect after: {0} attempt(s)", nbAttempts));
			                                                     });
			// The ConferenceResult returned by the join is discarded; the returned result always
			// carries the conference found in the repository.
			return new ConferenceResult
			       	{
			       		Conference = conference
			       	};
		}

		protected virtual ConferenceResult DoJoin(JoinConferenceRequest joinRequest)
		{
			return m_requestExecutor.Dispatch<ConferenceResult>(joinRequest);
		}

		protected virtual ConferenceResult DoReconnect(RejoinConferenceRequest rejoinRequest)
		{
			return m_requestExecutor.Dispatch<ConferenceResult>(rejoinRequest);
		}
	}
}
