/*
 * Converts a notification content object into the body text a WPF binding shows. Convert tests the
 * item's runtime type in a fixed else-if order and takes the first branch that matches. Inside
 * that branch it picks a string by the content's event or result. Contact and audio texts come
 * from LocalizeEngine.UILocals and registration texts from LocalizeEngine.ModelsLocals. A matched
 * branch with no text for its event leaves the chain and reaches the shared return at the end.
 */
using System;
using System.Windows.Data;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight;
using Dalsavik.Presentation;
using Dalsavik.Windows.Common.Localization;

namespace Dalsavik.Windows.Common.Converters
{
    public class MessageContentConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Turns notification content into body text. Any type or event not handled here gives an
        /// empty string, not null.
        /// </summary>
        public object Convert(object item, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null item fails every is check and so gets the empty string.
            if (item is UIConferenceMessageContent)
            {
                UIConferenceMessageContent content = (item as UIConferenceMessageContent);
                // Any other conference event leaves this branch without returning and ends at the
                // final empty string.
                if (content.Event == UIConferenceMessageContent.ConferenceEvent.IncomingCall)
                {
                    // Unlike the other branches this text is fixed and not localized.
                    return "Incoming Call";
                }
            }
            else if (item is AudioExceptionMessageContent)
            {
                AudioExceptionMessageContent content = (item as AudioExceptionMessageContent);
                // Only NoInputDevice has a text, so every other audio event also ends at the empty
                // string.
                if (content.Event == AudioExceptionMessageContent.AudioEvent.NoInputDevice)
                {
                    return LocalizeEngine.UILocals("AudioEvent_NoInputDevice");
                }
            }
            else if (item is UITextMessageContent)
            {
                // A null Message is passed through as null, unlike the empty string the unmatched
                // cases give.
                UITextMessageContent content = (item as UITextMessageContent);
                // Text messages show their own Message as is, with no localization.
                return content.Message;
            }
            else if (item is ResgistrationMessageContent)
            {
                // Registration results other than Success or Failed fall through to the empty
                // string.
                ResgistrationMessageContent content = (item as ResgistrationMessageContent);
                if (content.Result == ResgistrationMessageContent.RegistrationResult.Succed)
                {
                    return LocalizeEngine.ModelsLocals("RegisterSuccesContent");
                }
                else if (content.Result == ResgistrationMessageContent.RegistrationResult.Failled)
                {
                    return LocalizeEngine.ModelsLocals("RegisterFailedContent");
                }
            }
            else if (item is UIContactMessageContent)
            {
                UIContactMessageContent content = (item as UIContactMessageContent);
                // Each of the five contact events below has its own UILocals key. Any other
                // contact event falls out of the chain to the empty string.
                if (content.Event == UIContactMessageContent.ContactEvent.ReciveInvitation)
                {
                    return LocalizeEngine.UILocals("ReciveInvitationContent");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.AcceptedInvitation)
                {
                    return LocalizeEngine.UILocals("AcceptInvitationContent");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.DeleteContact)
                {
                    return LocalizeEngine.UILocals("DeleteContactContent");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.WhipserEnded)
                {
                    return LocalizeEngine.UILocals("WhipserEndedContent");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.SuggestedContact)
                {
                    return LocalizeEngine.UILocals("SuggestedContactContent");
                }
            }
            return "";
        }

        /// <summary>
        /// This always throws, so a binding that writes values back through this converter fails on
        /// the write.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
