/*
 * Narrows the response filter to a single reply: it accepts a message only when it has a response
 * whose MessageId equals the id given at construction.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Filters
{
    internal class ResponseIdFilter : ResponseFilter
    {
        #region Variables

        private readonly int m_messageId;

        #endregion

        #region Constructors

        public ResponseIdFilter(int messageId)
        {
            m_messageId = messageId;
        }

        #endregion

        #region IMessageFilter impl

        public override bool Accept(ClientMessageUp message)
        {
            // The base check runs first, so Response is read only from a non-null message that has
            // one.
            return base.Accept(message) &&
                   message.Response.MessageId == m_messageId;
        }

        #endregion
    }
}
