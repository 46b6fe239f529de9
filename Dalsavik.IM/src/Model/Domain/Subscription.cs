/*
 * Represents an incoming contact request from another user. Accepting or declining dispatches a
 * request keyed by the sender's user id, with the outcome delivered through the callback.
 */
using System;
using Dalsavik.IM.Services;
using Dalsavik.IM.Model.Requests;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Model.Domain
{
    internal class Subscription : ISubscription
    {
        readonly IRequestExecutor m_executor;

        public Subscription(IRequestExecutor executor)
        {
            this.m_executor = executor;
        }

        /// <summary>
        /// From exposes InternalFrom, which must be set before Accept or Decline because both read
        /// From.UserId.
        /// </summary>
        public IBaseProfile From { get { return InternalFrom; } }
        internal ShortProfile InternalFrom { get; set; }

        /// <summary>
        /// Accept returns a ContactResult through the callback, while Decline reports only success
        /// or failure.
        /// </summary>
        public void Accept(Action<ExecutionCallback<ContactResult>> callback)
        {
            this.m_executor.DispatchAsync<ContactResult>(new AcceptContactRequest()
            {
                ContactId = this.From.UserId
            }, callback);
        }

        public void Decline(Action<ExecutionCallback> callback)
        {
            this.m_executor.DispatchAsync(new DeclineContactRequest()
            {
                UserId = this.From.UserId
            }, callback);
        }
    }
}
