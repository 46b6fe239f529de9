/*
 * Pairs the logged error with a way back into the conference: the executor passed in sends a
 * reconnect request carrying whatever ConferenceId holds when Reconnect is called.
 */
using System;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Services;

namespace Dalsavik.IM.Model.Domain.Error
{
    /// <summary>
    /// The media connection of conference ConferenceId was lost; Reconnect joins it again.
    /// </summary>
    internal class MediaConnectionLost : DefaultError, IMediaConnectionLost
    {
        private readonly IRequestExecutor m_requestExecutor;

        public MediaConnectionLost(IRequestExecutor requestExecutor)
        {
            m_requestExecutor = requestExecutor;
        }

        /// <summary>
        /// Read when Reconnect runs, so set it before calling Reconnect.
        /// </summary>
        public Guid ConferenceId { get; set; }

        public void Reconnect(Action<ExecutionCallback<ConferenceResult>> callback)
        {
            m_requestExecutor.DispatchAsync<ConferenceResult>(new ReconnectConferenceRequest { ConferenceId = ConferenceId }, callback);
        }
    }
}
