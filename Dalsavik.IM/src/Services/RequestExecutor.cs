/*
 * Runs requests through dispatchers obtained from two factories, one for blocking calls and one
 * for callback-based calls. Every entry point creates a fresh dispatcher for the call and hands it
 * back to the same factory's Destroy in a finally block, so a dispatcher is never reused across
 * requests and is released even when sending fails. The blocking typed call turns an exception
 * carried in the response into a thrown one. The callback variants wrap success or failure into an
 * ExecutionCallback passed to the caller's delegate.
 */
using System;
using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Engine.Execution.Factories;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Services
{
    internal class RequestExecutor : IRequestExecutor
    {
        private readonly IRequestDispatcherFactory m_requestDispatcherFactory;
        private readonly IAsyncRequestDispatcherFactory m_asyncRequestDispatcherFactory;

        public RequestExecutor(IRequestDispatcherFactory requestDispatcherFactory, IAsyncRequestDispatcherFactory asyncRequestDispatcherFactory)
        {
            m_requestDispatcherFactory = requestDispatcherFactory;
            m_asyncRequestDispatcherFactory = asyncRequestDispatcherFactory;
        }

        /// <summary>
        /// Fire-and-forget send with nothing returned. Destroy runs only when Create succeeded,
        /// since a failed Create leaves dispatcher null.
        /// </summary>
        public void Dispatch(OneWayRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request");

            IRequestDispatcher dispatcher = null;
            try
            {
                dispatcher = m_requestDispatcherFactory.Create();
                dispatcher.Send(request);
            }
            finally
            {
                if (dispatcher != null)
                    m_requestDispatcherFactory.Destroy(dispatcher);
            }

        }

        /// <summary>
        /// A response that comes back carrying an Exception is not returned: its Cause is rethrown
        /// after the dispatcher has already been destroyed, so callers see the failure as an
        /// ordinary exception.
        /// </summary>
        public TResponse Dispatch<TResponse>(RequestBase request) where TResponse : Response
        {
            if (request == null)
                throw new ArgumentNullException("request");

            TResponse response;
            
            IRequestDispatcher dispatcher = null;
            try
            {
                dispatcher = m_requestDispatcherFactory.Create();
                response = dispatcher.Get<TResponse>(request);
            }
            finally
            {
                if (dispatcher != null)
                    m_requestDispatcherFactory.Destroy(dispatcher);
            }

            if (response.Exception != null)
                throw response.Exception.Cause;

            return response;
        }

        /// <summary>
        /// The dispatcher is destroyed as soon as ProcessOneWayRequests returns. Success invokes
        /// the callback with an empty ExecutionCallback, and failure invokes it with one holding
        /// the exception.
        /// </summary>
        public void DispatchAsync(OneWayRequest request, Action<ExecutionCallback> callback)
        {
            IAsyncRequestDispatcher dispatcher =  null;

            try
            {
                dispatcher = m_asyncRequestDispatcherFactory.Create();
                dispatcher.Add(request);
                dispatcher.ProcessOneWayRequests(
                  () => callback.Invoke(new ExecutionCallback()),
                  ex => callback.Invoke(new ExecutionCallback(ex)));
            }
            finally 
            {
                if (dispatcher != null)
                    m_asyncRequestDispatcherFactory.Destroy(dispatcher);
            }
        }

        public void DispatchAsync<TResult>(RequestBase request, Action<ExecutionCallback<TResult>> callback) where TResult : Response, IResult
        {
            IAsyncRequestDispatcher dispatcher = null;

            try
            {
                dispatcher = m_asyncRequestDispatcherFactory.Create();
                dispatcher.Add(request);
                // Each processed result is narrowed to TResult through Get before being wrapped
                // for the callback.
                dispatcher.ProcessRequests(r => callback.Invoke(new ExecutionCallback<TResult>(r.Get<TResult>())), 
                                            ex => callback.Invoke(new ExecutionCallback<TResult>(ex)));
            }
            finally
            {
                if (dispatcher != null)
                    m_asyncRequestDispatcherFactory.Destroy(dispatcher);
            }
        }
    }
}
