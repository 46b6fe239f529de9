using System;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Error
{
    /// <summary>
    /// The server connection was lost; Reconnect signs in again with the held session token.
    /// </summary>
    internal class ConnectionLost : DefaultError, IConnectionLost
    {
        private readonly IRequestExecutor m_requestExecutor;

        public ConnectionLost(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

        public void Reconnect(Action<ExecutionCallback<LoginResult>> callback)
        {
            m_requestExecutor.DispatchAsync<LoginResult>(new ReconnectRequest(), callback);
        }
    }
}
