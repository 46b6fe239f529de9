/*
 * Looks up PSTN phone numbers for a node: the node id and level are placed in a search request
 * dispatched through the executor, with the caller's callback passed alongside.
 */
using System;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    internal class PstnPhoneSearchService : IPstnPhoneSearchService
	{
		private readonly IRequestExecutor m_requestExecutor;

		public PstnPhoneSearchService(IRequestExecutor requestExecutor)
		{
			m_requestExecutor = requestExecutor;
		}

		public void LoadPhones(Guid nodeId, int nodeLevel, Action<Model.ExecutionCallback<PstnPhoneNumberResult>> callback)
		{
			m_requestExecutor.DispatchAsync(new SearchPstnPhoneNumberRequest()
			{
				NodeId = nodeId,
				NodeLevel = nodeLevel
			}, callback);
		}
	}
}
