using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    /// <summary>
    /// Extracts ContactSubscriptionAcceptedPushUp; returns false with content null when the push lacks that extension.
    /// </summary>
    internal class ContactSubscriptionAcceptedListener : PushExtractorBase<ContactSubscriptionAcceptedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ContactSubscriptionAcceptedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ContactSubscriptionAcceptedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ContactSubscriptionAcceptedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
