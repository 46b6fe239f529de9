using System;
using Castle.MicroKernel;
using Dalsavik.IM.Engine.Execution.Factories;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Runs each request with its handler on the calling thread.
    /// </summary>
    internal class RequestDispatcher : IRequestDispatcher
    {
        private readonly IKernel m_kernel;
        private readonly IRequestDispatcherFactory m_factory;
        private bool m_released;

        public RequestDispatcher(IKernel kernel, IRequestDispatcherFactory factory)
        {
            m_kernel = kernel;
            m_factory = factory;
        }

        public void Send(OneWayRequest request)
        {
            HandlerRunner.Run(m_kernel, request);
        }

        public TResponse Get<TResponse>(RequestBase request) where TResponse : Response
        {
            try
            {
                return (TResponse)HandlerRunner.Run(m_kernel, request);
            }
            catch (Exception ex)
            {
                TResponse response = (TResponse)Activator.CreateInstance(typeof(TResponse));
                response.Exception = new ExceptionInfo(ex);
                return response;
            }
        }

        /// <summary>
        /// Called by a using block, or by the container while Destroy releases this dispatcher;
        /// either way it is handed back once.
        /// </summary>
        public void Dispose()
        {
            if (m_released)
                return;
            m_released = true;
            m_factory.Destroy(this);
        }
    }
}
