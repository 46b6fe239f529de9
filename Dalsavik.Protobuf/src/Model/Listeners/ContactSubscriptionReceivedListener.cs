using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts ContactSubscriptionReceivedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class ContactSubscriptionReceivedListener : PushExtractorBase<ContactSubscriptionReceivedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ContactSubscriptionReceivedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ContactSubscriptionReceivedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ContactSubscriptionReceivedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
