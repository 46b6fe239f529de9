/*
 * Sends requests, either blocking or with a callback. One-way requests return nothing. Other
 * requests yield a typed Response, and the callback form also requires the result type to
 * implement IResult.
 */
using System;

using Dalsavik.IM.Engine.Execution;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.IM.Services
{
    internal interface IRequestExecutor
    {
        void Dispatch(OneWayRequest request);

        TResponse Dispatch<TResponse>(RequestBase request)
            where TResponse : Response;

        void DispatchAsync(OneWayRequest request, Action<ExecutionCallback> callback);

        void DispatchAsync<TResult>(RequestBase request, Action<ExecutionCallback<TResult>> callback)
            where TResult : Response, IResult;
    }
}
