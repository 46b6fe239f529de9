using System;

namespace Dalsavik.IM.Engine.Execution
{
    /// <summary>
    /// Collects requests, then runs them in order on a worker thread. The Process methods return
    /// at once; the callbacks run on the worker thread.
    /// </summary>
    public interface IAsyncRequestDispatcher
    {
        void Add(RequestBase request);

        void Add(OneWayRequest request);

        void ProcessOneWayRequests(Action onDone, Action<ExceptionInfo> onError);

        void ProcessRequests(Action<ResponseBatch> onDone, Action<ExceptionInfo> onError);
    }
}
