using Castle.MicroKernel;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Resolves the transient handler registered for the request's run-time type, runs it and
    /// releases it. No lock is held, so handlers may dispatch nested requests.
    /// </summary>
    internal static class HandlerRunner
    {
        public static Response Run(IKernel kernel, RequestBase request)
        {
            return Run(kernel, typeof(IRequestHandler<>).MakeGenericType(request.GetType()), request);
        }

        public static void Run(IKernel kernel, OneWayRequest request)
        {
            Run(kernel, typeof(IOneWayRequestHandler<>).MakeGenericType(request.GetType()), request);
        }

        private static Response Run(IKernel kernel, System.Type service, object request)
        {
            object handler = kernel.Resolve(service);
            try
            {
                return ((IHandlerInvoker)handler).Invoke(request);
            }
            finally
            {
                kernel.ReleaseComponent(handler);
            }
        }
    }
}
