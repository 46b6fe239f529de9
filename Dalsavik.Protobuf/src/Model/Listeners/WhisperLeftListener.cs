/*
 * Recognizes push-up messages that carry the whisper-left extension and hands back that
 * extension's payload.
 */
using Google.ProtocolBuffers;
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class WhisperLeftListener : PushExtractorBase<WhisperLeftPushUp>
    {
        #region Public methods

        public override bool TryExtract(PushUp pushUp, out WhisperLeftPushUp content)
        {
            // A missing extension yields null, so a false return always comes with a null output.
            content = pushUp.HasExtension(DalsavikPushUp.WhisperLeftPushUp) ? pushUp.GetExtension(DalsavikPushUp.WhisperLeftPushUp) : null;

            return content != null;
        }
        
        #endregion
    }
}
