/*
 * A WPF value converter that turns a status value from any of several enum types into a theme
 * brush, typically for indicator colours in bindings. Six brushes are read from the theme resource
 * dictionary once, into static fields, and every instance hands out those same objects. Convert
 * tests the boxed value against each enum type in turn, and the matching branch's switch picks
 * red, orange, green or a network brush. Anything unmatched reaches a single gray return at the
 * end. ConvertBack throws, so the converter only supports one-way bindings.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ContactsEvents;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Enums;
using Dalsavik.Windows.Common.Helpers;
using Dalsavik.Windows.UI.Pages.AuthenticationSettingsTab;

namespace Dalsavik.Windows.UI.Converters
{
    /// <summary>
    /// Picks a status brush for one of several enum types, testing each type in turn; every value
    /// that is not matched below ends as gray.
    /// </summary>
    public class EnumColorConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// These fields are static and initialised when the type is first used, so the resource
        /// lookups run once and every converter instance returns the same brush objects.
        /// </summary>
        private static SolidColorBrush Red = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikRedBrush");
        private static SolidColorBrush Green = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikGreenBrush");
        private static SolidColorBrush Orange = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikOrangeBrush");
        /// <summary>
        /// Gray comes from the dark grey key and is the brush returned by the shared fallback at
        /// the end of Convert.
        /// </summary>
        private static SolidColorBrush Gray = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikDarkGreyBrush");
        /// <summary>
        /// The two brand brushes are used only by the ExternalNetwork branch; every other branch
        /// picks from red, orange, green and gray.
        /// </summary>
        private static SolidColorBrush FacebookColor = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "FacebookBrush");
        private static SolidColorBrush GoogleColor = ResourceLocator.GetResource<SolidColorBrush>("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "GoogleBrush");

        /// <summary>
        /// Each enum type is distinct, so a boxed value matches at most one "is" test and the order
        /// of branches never changes the result. For example, a boxed UserStatus.Ignore matches the
        /// first test and returns Red, while a boxed int 3 matches none and returns Gray.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Each branch tests the runtime type with "is", so a null value or any other type
            // falls straight through to gray.
            if (value is UserStatus)
            {
                // The unboxing cast cannot fail here, because the "is" test has already matched
                // this exact enum type.
                UserStatus e = (UserStatus)value;
                switch (e)
                {
                    case UserStatus.Cancel:
                    case UserStatus.Ignore:
                    case UserStatus.OppositeCancel:
                        return Red;
                    case UserStatus.CurrentlyInvited:
                    case UserStatus.WaitingForResponse:
                        return Orange;
                    case UserStatus.Accept:
                        return Green;
                    default:
                        // Any other UserStatus leaves the switch and falls through to gray.
                        break;
                }
            }
            else if (value is ActiveConferenceStatus)
            {
                ActiveConferenceStatus state = (ActiveConferenceStatus)value;

                switch (state)
                {
                    // Change, Pause and Resume each return the same green brush, so regrouping
                    // these cases would not change the output.
                    case ActiveConferenceStatus.Change:
                        return Green;
                    case ActiveConferenceStatus.Pause:
                        return Green;
                    // Started and End deliberately break out and get gray, while Change, Pause and
                    // Resume are green.
                    case ActiveConferenceStatus.Started:
                    case ActiveConferenceStatus.End:
                        break;
                    case ActiveConferenceStatus.Resume:
                        return Green;
                    default:
                        break;
                }
            }
            else if (value is EndedConferenceStatus)
            {
                // Only two ended states get a colour here; a value added to this enum later will
                // also show as gray unless it is listed.
                EndedConferenceStatus state = (EndedConferenceStatus)value;
                switch (state)
                {
                    case EndedConferenceStatus.Cancelling:
                        return Orange;
                    case EndedConferenceStatus.Missed:
                        return Red;
                    // Ended states other than Cancelling and Missed are gray.
                    default:
                        break;
                }
            }
            else if (value is ContactStatusEvent)
            {
                // ContactStatusEvent and the three request-state enums below share one pattern:
                // waiting or pending is orange, accepted is green and refused is red.
                ContactStatusEvent state = (ContactStatusEvent)value;
                switch (state)
                {
                    case ContactStatusEvent.Waiting:
                        return Orange;

                    case ContactStatusEvent.Accepted:
                        return Green;
                    case ContactStatusEvent.Refused:
                        return Red;
                    default:
                        break;
                }
            }
            else if (value is UIRequestedByMailContactEvent.EventStateRequestMail)
            {
                // Each nested request-state enum is a separate type, so a value such as the mail
                // Waiting state never matches the contact or external branches. Each one needs its
                // own branch, even where member names coincide.
                UIRequestedByMailContactEvent.EventStateRequestMail state = (UIRequestedByMailContactEvent.EventStateRequestMail)value;
                switch (state)
                {
                    case UIRequestedByMailContactEvent.EventStateRequestMail.Waiting:
                    // Updated shares orange with Waiting, as a request that still needs an answer.
                    case UIRequestedByMailContactEvent.EventStateRequestMail.Updated:
                        return Orange;

                    case UIRequestedByMailContactEvent.EventStateRequestMail.Refused:
                        return Red;

                    case UIRequestedByMailContactEvent.EventStateRequestMail.Accepted:
                        return Green;

                    default:
                        break;
                }
            }
            else if (value is UIRequestedExternalEvent.EventStateRequestExternal)
            {
                UIRequestedExternalEvent.EventStateRequestExternal state = (UIRequestedExternalEvent.EventStateRequestExternal)value;
                switch (state)
                {
                    // Pending plays the same role here that Waiting plays in the mail and
                    // contact-event enums, and gets the same orange.
                    case UIRequestedExternalEvent.EventStateRequestExternal.Pending:
                        return Orange;

                    case UIRequestedExternalEvent.EventStateRequestExternal.Refused:
                        return Red;

                    case UIRequestedExternalEvent.EventStateRequestExternal.Accepted:
                        return Green;

                    default:
                        break;
                }
            }
            else if (value is UIRequestedContactEvent.EventStateRequestContact)
            {
                UIRequestedContactEvent.EventStateRequestContact state = (UIRequestedContactEvent.EventStateRequestContact)value;
                switch (state)
                {
                    // This branch is the same as the external-request branch above but for a
                    // different nested enum; changing one colour scheme does not change the other.
                    case UIRequestedContactEvent.EventStateRequestContact.Pending:
                        return Orange;

                    case UIRequestedContactEvent.EventStateRequestContact.Refused:
                        return Red;

                    case UIRequestedContactEvent.EventStateRequestContact.Accepted:
                        return Green;

                    default:
                        break;
                }
            }

            #region ResultState type

            else if (value is ResultState)
            {
                // The ResultState members are lowercase, so any new case label must match that
                // spelling.
                ResultState state = (ResultState)value;

                switch (state)
                {
                    // Success maps to green, error to red, and failed to orange.
                    case ResultState.success:
                        return Green;
                    case ResultState.error:
                        return Red;
                    case ResultState.failed:
                        return Orange;
                    default:
                        break;
                }
            }

            #endregion ResultState type

            else if (value is ChangeStatus)
            {
                ChangeStatus state = (ChangeStatus)value;
                // Every ChangeStatus other than success is red, so this branch never reaches the
                // gray fallback.
                if (state == ChangeStatus.success)
                    return Green;
                else
                    return Red;
            }

            #region Support type
            else if (value is VisualLevel)
            {
                // VisualLevel values other than Success, Warning and Error break out of the switch
                // and are shown gray.
                VisualLevel state = (VisualLevel)value;

                switch (state)
                {
                    case VisualLevel.Success:
                        return Green;
                    case VisualLevel.Warning:
                        return Orange;
                    case VisualLevel.Error:
                        return Red;
                    default:
                        break;
                }
            }
            #endregion Support type

            #region Network type

            else if (value is ExternalNetwork)
            {
                // Any ExternalNetwork value not listed below leaves the switch and falls through
                // to the shared gray.
                ExternalNetwork state = (ExternalNetwork)value;
                switch (state)
                {
                    // Mail and the client's own network share the generic green; Facebook and
                    // Google use their own brand brushes.
                    case ExternalNetwork.Mail:
                    case ExternalNetwork.Dalsavik:
                        return Green;

                    case ExternalNetwork.Facebook:
                        return FacebookColor;

                    case ExternalNetwork.Google:
                        return GoogleColor;

                    default:
                        break;
                }
            }

            #endregion Network type
            // Shared fallback for unmatched types and for cases that only break out of their
            // switch.
            return Gray;
        }

        /// <summary>
        /// ConvertBack always throws, so a TwoWay or OneWayToSource binding that uses this
        /// converter fails as soon as the target tries to write a value back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
