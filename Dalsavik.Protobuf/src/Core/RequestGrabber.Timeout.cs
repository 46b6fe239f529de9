using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Model.Exceptions;
using Dalsavik.Protobuf.Protocol;
using Dalsavik.Protobuf.Extensions;

namespace Dalsavik.Protobuf.Core
{
    internal partial class RequestGrabber
    {
        /// <summary>
        /// A response without the extension (an error reply) becomes RequestExpectationException
        /// carrying that response; a missing response becomes RequestTimeoutException.
        /// </summary>
        public TContent MandatorySendAndExpect<TContent>(Request request, GeneratedExtensionBase<TContent> extension, int timeout) where TContent : class
        {
            var response = MandatorySend(request, timeout);
            if (!response.HasExtension(extension))
            {
                throw new RequestExpectationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Unexpected response to {0}.", request.ToDisplayableOutput()), response);
            }

            return response.GetExtension(extension);
        }
    }
}
