/*
 * Picks the title a WPF binding shows for a notification content object. Every branch returns on
 * each of its paths, so an event or result with no title returns the empty string inside its own
 * branch. Only an item that matches none of the five types reaches the final return. Registration
 * titles come from ModelsLocals, contact titles from UILocals, and the conference and audio titles
 * are fixed English text.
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
    public class MessageTitleConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Gives the title for notification content, using the same type checks as
        /// MessageContentConverter. Titles and bodies are looked up with separate ...Title resource
        /// keys.
        /// </summary>
        public object Convert(object item, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null item fails every is check and gets the empty string from the final return.
            if (item is UIConferenceMessageContent)
            {
                UIConferenceMessageContent content = (item as UIConferenceMessageContent);
                // Any other conference event gets the empty string right here.
                if (content.Event == UIConferenceMessageContent.ConferenceEvent.IncomingCall)
                {
                    // The incoming-call title is fixed and not localized, the same as the content
                    // text.
                    return "Incoming Call";
                }
                else
                    return "";
            }
            else if (item is AudioExceptionMessageContent)
            {
                // Every audio exception gets this same fixed, unlocalized title, whatever its
                // event.
                return "Audio error";
            }
            else if (item is UITextMessageContent)
            {
                // A null Title is returned as null rather than turned into an empty string.
                UITextMessageContent content = (item as UITextMessageContent);
                // Text messages supply their own title unchanged.
                return content.Title;
            }
            else if (item is ResgistrationMessageContent)
            {
                ResgistrationMessageContent content = (item as ResgistrationMessageContent);
                // Succed and Failled each have a ModelsLocals key, the same source the
                // registration body text uses. Any other result returns the empty string.
                if (content.Result == ResgistrationMessageContent.RegistrationResult.Succed)
                {
                    return LocalizeEngine.ModelsLocals("RegisterSuccesTitle");
                }
                else if (content.Result == ResgistrationMessageContent.RegistrationResult.Failled)
                {
                    return LocalizeEngine.ModelsLocals("RegisterFailedTitle");
                }
                else
                    return "";
            }
            else if (item is UIContactMessageContent)
            {
                UIContactMessageContent content = (item as UIContactMessageContent);
                // The five contact events are checked in the same order as the body text, each
                // with a key ending in Title. Any other event returns the empty string.
                if (content.Event == UIContactMessageContent.ContactEvent.ReciveInvitation)
                {
                    return LocalizeEngine.UILocals("ReciveInvitationTitle");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.AcceptedInvitation)
                {
                    return LocalizeEngine.UILocals("AcceptInvitationTitle");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.DeleteContact)
                {
                    return LocalizeEngine.UILocals("DeleteContactTitle");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.WhipserEnded)
                {
                    return LocalizeEngine.UILocals("WhipserEndedTitle");
                }
                else if (content.Event == UIContactMessageContent.ContactEvent.SuggestedContact)
                {
                    return LocalizeEngine.UILocals("SuggestedContactTitle");
                }
                else
                    return "";
            }
            // Only items that are none of the five handled types get here.
            return "";
        }

        /// <summary>
        /// This always throws, so the converter works only in bindings that never write a value
        /// back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
