using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Castle.MicroKernel;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Runs the added requests in order on a thread-pool thread. The first failure stops the
    /// batch and goes to onError; otherwise onDone gets the results. The work keeps its own copy
    /// of the requests, so the dispatcher may be destroyed as soon as a Process method returns.
    /// </summary>
    internal class AsyncRequestDispatcher : IAsyncRequestDispatcher
    {
        private readonly IKernel m_kernel;
        private readonly List<RequestBase> m_requests = new List<RequestBase>();
        private readonly List<OneWayRequest> m_oneWayRequests = new List<OneWayRequest>();

        public AsyncRequestDispatcher(IKernel kernel)
        {
            m_kernel = kernel;
        }

        public void Add(RequestBase request)
        {
            m_requests.Add(request);
        }

        public void Add(OneWayRequest request)
        {
            m_oneWayRequests.Add(request);
        }

        public void ProcessOneWayRequests(Action onDone, Action<ExceptionInfo> onError)
        {
            IKernel kernel = m_kernel;
            OneWayRequest[] requests = m_oneWayRequests.ToArray();
            m_oneWayRequests.Clear();
            Task.Run(() =>
            {
                try
                {
                    foreach (OneWayRequest request in requests)
                        HandlerRunner.Run(kernel, request);
                }
                catch (Exception ex)
                {
                    onError(new ExceptionInfo(ex));
                    return;
                }
                onDone();
            });
        }

        public void ProcessRequests(Action<ResponseBatch> onDone, Action<ExceptionInfo> onError)
        {
            IKernel kernel = m_kernel;
            RequestBase[] requests = m_requests.ToArray();
            m_requests.Clear();
            Task.Run(() =>
            {
                List<Response> responses = new List<Response>();
                try
                {
                    foreach (RequestBase request in requests)
                        responses.Add(HandlerRunner.Run(kernel, request));
                }
                catch (Exception ex)
                {
                    onError(new ExceptionInfo(ex));
                    return;
                }
                onDone(new ResponseBatch(responses));
            });
        }
    }
}
