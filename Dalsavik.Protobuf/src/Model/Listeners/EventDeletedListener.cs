/*
 * Pulls the event-deleted extension out of a push. TryExtract sets content to the extension or to
 * null, and returns true only for a non-null content.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class EventDeletedListener : PushExtractorBase<EventDeletedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out EventDeletedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.EventDeletedPushUp) ? pushUp.GetExtension(DalsavikPushUp.EventDeletedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
