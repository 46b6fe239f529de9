/*
 * Wraps a protobuf client and a request grabber so callers see IM-level exceptions instead of
 * transport ones. Push writes a message straight to the client. Every request goes through the
 * grabber's MandatorySendAndExpect, which returns the response extension the caller names. The
 * acknowledgement-only overloads reuse the generic ones with DalsavikResponse.AckResponse and
 * discard the result. The errorFunc overloads sit on top of the plain generic ones and turn a
 * rejected request's ErrorResponse into a caller-chosen IMException.
 */
using System;
using Google.ProtocolBuffers;
using log4net;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;
using Exception = System.Exception;

namespace Dalsavik.IM.Services.Session
{
    internal class Session : ISession
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Session));

        /// <summary>
        /// Both dependencies are set once by the constructor and exposed as protected so subclasses
        /// can use them.
        /// </summary>
        protected readonly IProtobufClient Client;
        protected readonly IRequestGrabber Grabber;

        public Session(IProtobufClient client, IRequestGrabber grabber)
        {
            Client = client;
            Grabber = grabber;
        }

        #region ISession

        public void Push(PushDown push)
        {
            try
            {
                Client.Write(push);
            }
            catch (UnauthorizedOperationException e)
            {
                throw new NetworkSessionException(e.Message, e);
            }
        }

        public void Request(Request request, int timeout)
        {
            // Passing AckResponse as the expected extension means the call succeeds only on an
            // acknowledgement, and its content is dropped.
            Request(request, DalsavikResponse.AckResponse, timeout);
        }

        public void Request(Request request)
        {
            Request(request, DalsavikResponse.AckResponse);
        }

        public void Request(Request request, Func<ErrorResponse, IMException> errorFunc)
        {
            Request(request, DalsavikResponse.AckResponse, errorFunc);
        }

        public void Request(Request request, Func<ErrorResponse, IMException> errorFunc, int timeout)
        {
            // The timeout and errorFunc arguments swap places here to match the generic overload's
            // parameter order.
            Request(request, DalsavikResponse.AckResponse, timeout, errorFunc);
        }

        public TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension) where TResponse : class
        {
            try
            {
                return Grabber.MandatorySendAndExpect(request, extension);
            }
            catch (UnauthorizedOperationException e)
            {
                throw new NetworkSessionException(e.Message, e);
            }
            catch (RequestCancellationException)
            {
                throw new RequestAbortedException();
            }
            catch (RequestTimeoutException)
            {
                throw new TimeOutException();
            }
            catch (Exception e)
            {
                Logger.Warn("Request", e);
                throw e;
            }
        }

        public TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension, int timeout) where TResponse : class
        {
            // Same exception mapping as the untimed overload, but the timeout is passed through to
            // the grabber.
            try
            {
                return Grabber.MandatorySendAndExpect(request, extension, timeout);
            }
            catch (UnauthorizedOperationException e)
            {
                throw new NetworkSessionException(e.Message, e);
            }
            catch (RequestCancellationException)
            {
                throw new RequestAbortedException();
            }
            catch (RequestTimeoutException)
            {
                throw new TimeOutException();
            }
            catch (Exception e)
            {
                Logger.Warn("Request", e);
                throw e;
            }
        }

        public TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension, Func<ErrorResponse, IMException> errorFunc) where TResponse : class
        {
            try
            {
                // The inner call logs any exception it does not map before rethrowing it, so an
                // expectation failure is logged as a warning before this handler runs.
                return Request(request, extension);
            }
            catch (RequestExpectationException e)
            {
                throw errorFunc(e.Response.GetExtension(DalsavikResponse.ErrorResponse));
            }
        }

        public TResponse Request<TResponse>(Request request, GeneratedExtensionBase<TResponse> extension, int timeout, Func<ErrorResponse, IMException> errorFunc) where TResponse : class
        {
            try
            {
                return Request(request, extension, timeout);
            }
            catch (RequestExpectationException e)
            {
                throw errorFunc(e.Response.GetExtension(DalsavikResponse.ErrorResponse));
            }
        }
        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty hook in the standard dispose pattern; subclasses override it to release what they
        /// own when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion
    }
}
