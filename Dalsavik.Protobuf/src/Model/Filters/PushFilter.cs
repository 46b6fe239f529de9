/*
 * Message filter that accepts a non-null upstream client message only when it contains a push
 * part.
 */
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Filters
{
    internal class PushFilter : IMessageFilter
    {
        #region IMessageFilter impl

        public bool Accept(ClientMessageUp message)
        {
            return message != null && message.HasPushUp;
        }

        #endregion
    }
}
