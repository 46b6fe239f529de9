using System;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Runs requests synchronously on the calling thread. Disposing it hands it back like
    /// IRequestDispatcherFactory.Destroy does.
    /// </summary>
    public interface IRequestDispatcher : IDisposable
    {
        /// <summary>
        /// Exceptions of the handler reach the caller.
        /// </summary>
        void Send(OneWayRequest request);

        /// <summary>
        /// An exception of the handler is returned in the response's Exception, not thrown.
        /// </summary>
        TResponse Get<TResponse>(RequestBase request) where TResponse : Response;
    }
}
