/*
 * Turns the client's one-way writes into blocking request and reply calls. Send registers a
 * collector that matches the request's message id, writes the request, waits on that collector,
 * then unregisters it. SendAndExpect takes one typed extension from the reply, and the Mandatory
 * variants throw when no reply arrives. Overloads without a timeout use the RequestReplyTimeout
 * setting.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Model.Filters;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.Protobuf.Extensions;

namespace Dalsavik.Protobuf.Core
{
    internal partial class RequestGrabber : IRequestGrabber
    {
        #region Variables

        private readonly IProtobufClient m_client;
        /// <summary>
        /// Collectors waiting for replies. The shown code adds and removes entries only while
        /// holding a lock on this list, so concurrent Send calls never change it at the same
        /// moment.
        /// </summary>
        private readonly List<MessageCollector> m_collectors;

        #endregion

        #region Events

        #endregion

        #region Constructors

        public RequestGrabber(IProtobufClient client)
        {
            m_client = client;
            m_collectors = new List<MessageCollector>();
        }

        #endregion

        #region Methods

        #region IRequestGrabber impl

        public Response Send(Request request)
        {
            return Send(request, Properties.Settings.Default.RequestReplyTimeout);
        }

        public Response Send(Request request, int timeout)
        {
            // The collector is created before the request is written, and its filter accepts only
            // a response whose MessageId equals this request's. The using block disposes it once
            // Send returns or throws.
            using (var collector = m_client.CreateCollector(new ResponseIdFilter(request.MessageId)))
            {
                lock (m_collectors)
                {
                    m_collectors.Add(collector);
                }

                m_client.Write(request);

                ClientMessageUp result;

                try
                {
                    result = collector.NextResult(timeout);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation during the wait becomes a RequestCancellationException that
                    // includes the request's displayable output.
                    throw new RequestCancellationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.CancellationRequested, request.ToDisplayableOutput()));
                }
                finally
                {
                    // Runs after every outcome of the wait, cancellation included.
                    lock (m_collectors)
                    {
                        m_collectors.Remove(collector);
                    }
                }

                // A null result comes back as a null Response rather than an exception.
                return result != null ? result.Response : null;
            }
        }

        public TContent SendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension) where TContent : class
        {
            return SendAndExpect<TContent>(request, extension, Properties.Settings.Default.RequestReplyTimeout);
        }

        public TContent SendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension, int timeout) where TContent : class
        {
            var response = Send(request, timeout);

            // A missing reply and a reply without the requested extension both give null.
            if (response == null || !response.HasExtension(extension))
            {
                return null;
            }

            return response.GetExtension(extension);
        }

        public Response MandatorySend(Request request)
        {
            return MandatorySend(request, Properties.Settings.Default.RequestReplyTimeout);
        }

        public Response MandatorySend(Request request, int timeout)
        {
            var response = Send(request, timeout);
            // Only a null Response counts as missing. A reply with any content is returned as it
            // is.
            if (response == null)
            {
                throw new RequestTimeoutException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.NoResponseReceived, request.ToDisplayableOutput()));
            }

            return response;
        }

        public TContent MandatorySendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension) where TContent : class
        {
            return MandatorySendAndExpect(request, extension, Properties.Settings.Default.RequestReplyTimeout);
        }

        #endregion

        #endregion
    }
}
