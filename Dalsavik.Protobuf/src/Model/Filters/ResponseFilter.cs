/*
 * Message filter that accepts a non-null client message only when it contains a response. The
 * method is virtual so that subclasses can narrow it.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Filters
{
    internal class ResponseFilter : IMessageFilter
    {
        #region IMessageFilter impl

        public virtual bool Accept(ClientMessageUp message)
        {
            return message != null && message.HasResponse;
        }

        #endregion
    }
}
