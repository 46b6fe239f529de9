/*
 * Two push extractors: one for the own-conference-declined extension and one for the
 * own-user-switched extension. Each checks its extension with HasExtension, outputs it or null,
 * and returns whether the output is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class OwnConferenceDeclinedListener : PushExtractorBase<OwnConferenceDeclinedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnConferenceDeclinedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnConferenceDeclinedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnConferenceDeclinedPushUp) : null;
            return content != null;
        }

        #endregion
    }

    /// <summary>
    /// Works like OwnConferenceDeclinedListener but reads the own-user-switched extension, so a
    /// push holding only the other extension yields false.
    /// </summary>
    internal class OwnUserSwitchedListener : PushExtractorBase<OwnUserSwitchedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out OwnUserSwitchedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.OwnUserSwitchedPushUp) ? pushUp.GetExtension(DalsavikPushUp.OwnUserSwitchedPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
