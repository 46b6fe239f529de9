/*
 * Three push extractors for contact-related pushes. Each one checks a push for its own extension,
 * outputs that extension or null, and returns whether the output is non-null.
 */
using Dalsavik.Protobuf.Core;
using Dalsavik.Protobuf.Protocol;

namespace Dalsavik.Protobuf.Model.Listeners
{
    internal class ContactsAddedListeners : PushExtractorBase<ContactsAddedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ContactsAddedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ContactsAddedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ContactsAddedPushUp) : null;
            return content != null;
        }

        #endregion
    }

    /// <summary>
    /// Handles the contacts-matched extension in the same way that ContactsAddedListeners handles
    /// contacts-added.
    /// </summary>
    internal class ContactsMatchedListeners : PushExtractorBase<ContactsMatchedPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ContactsMatchedPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ContactsMatchedPushUp) ? pushUp.GetExtension(DalsavikPushUp.ContactsMatchedPushUp) : null;
            return content != null;
        }

        #endregion
    }

    /// <summary>
    /// Handles the contacts-suggestion extension. A push that carries only one of the other contact
    /// extensions gives null and false here.
    /// </summary>
    internal class ContactsSuggestionListener : PushExtractorBase<ContactsSuggestionPushUp>
    {
        #region IPushExtractor impl

        public override bool TryExtract(PushUp pushUp, out ContactsSuggestionPushUp content)
        {
            content = pushUp.HasExtension(DalsavikPushUp.ContactsSuggestionPushUp) ? pushUp.GetExtension(DalsavikPushUp.ContactsSuggestionPushUp) : null;
            return content != null;
        }

        #endregion
    }
}
