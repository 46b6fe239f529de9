using Google.ProtocolBuffers;

using Dalsavik.Protobuf.Model;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Core
{
    /// <summary>
    /// Sends a request on one client and waits for the matching response.
    /// </summary>
    interface IRequestGrabber
    {
        #region Loose sending
        /// <summary>
        /// Loose sends may return without a response; mandatory sends below are the stricter
        /// variant.
        /// </summary>
        Response Send(Request request);

        /// <summary>
        /// Timeout overloads let a caller set the wait; the others use a default.
        /// </summary>
        Response Send(Request request, int timeout);

        /// <returns>The expected type or null if the response doesn't hold this extension.</returns>
        TContent SendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension) where TContent : class;

        /// <returns>The expected type or null if the response doesn't hold this extension.</returns>
        TContent SendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension, int timeout) where TContent : class;
        #endregion

        #region Mandatory sending
        /// <summary>
        /// Like Send but for requests that must get a response.
        /// </summary>
        Response MandatorySend(Request request);

        Response MandatorySend(Request request, int timeout);

        /// <summary>
        /// Mandatory send a message and expects to find the extension in the response.
        /// </summary>
        /// <returns>The expected type or null if the response doesn't hold this extension.</returns>
        TContent MandatorySendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension) where TContent : class;

        /// <returns>The expected type or null if the response doesn't hold this extension.</returns>
        TContent MandatorySendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension, int timeout) where TContent : class;
        #endregion
    }
}
