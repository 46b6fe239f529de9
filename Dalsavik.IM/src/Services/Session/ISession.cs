/*
 * A disposable session that exchanges protobuf messages. Push sends a PushDown. The Request
 * overloads send a Request and can add a timeout and a function that turns an ErrorResponse into
 * an IMException. The generic overloads take a GeneratedExtensionBase<TResponse> that selects the
 * typed response they return.
 */
using System;

using Google.ProtocolBuffers;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.IM.Services.Session
{
    internal interface ISession : IDisposable
    {
        void Push(PushDown push);

        void Request(Request request);

        void Request(Request request, int timeout);

        void Request(Request request, Func<ErrorResponse, IMException> errorFunc);

        /// <summary>
        /// Here errorFunc comes before timeout; the generic overload below takes them in the
        /// opposite order.
        /// </summary>
        void Request(Request request, Func<ErrorResponse, IMException> errorFunc, int timeout);

        TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension)
            where TResponse : class;

        TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension, int timeout)
            where TResponse : class;

        TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension, Func<ErrorResponse, IMException> errorFunc)
            where TResponse : class;

        TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension, int timeout, Func<ErrorResponse, IMException> errorFunc)
            where TResponse : class;
    }
}
