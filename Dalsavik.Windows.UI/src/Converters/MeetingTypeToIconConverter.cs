/*
 * Maps a UIMeetingType to the resource path of its icon. Several types share one image: started
 * and ended, network mandatory, refused and cancelled, the two invitation kinds, the local guest
 * states, and both chat directions. Types that are not listed return null, so the bound image
 * shows nothing. ConvertBack passes the value back unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.Common;

namespace Dalsavik.Windows.UI.Converters
{
    public class MeetingTypeToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is an unboxing cast, so null or a value of another type throws before the
            // switch.
            UIMeetingType iconType = (UIMeetingType)value;

            // Every path lives in the same MeetingType folder of the resources assembly. Grouped
            // cases fall through to one return, so adding a type to an existing icon needs only a
            // new case label.
            switch (iconType)
            {
                // Basic conference type
                case UIMeetingType.LocalStarted:
                case UIMeetingType.LocalEnded:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/Started.png";

                case UIMeetingType.LocalCreated:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/Created.png";

                // Guest Network Conference Event
                case UIMeetingType.NetworkMandatory:
                case UIMeetingType.NetworkRefused:
                case UIMeetingType.NetworkCancelled:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/Missed.png";

                case UIMeetingType.NetworkAccepted:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/Attended.png";

                case UIMeetingType.NetworkInvitation:
                case UIMeetingType.NetworkInvite:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/JoinMeeting.png";

                // local guest
                case UIMeetingType.LocalCancelled:
                case UIMeetingType.LocalMissed:
                case UIMeetingType.LocalGuest:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/Schedulation.png";

                // Chat
                case UIMeetingType.LocalTextOutgoing:
                case UIMeetingType.LocalTextIncoming:
                    return "/Dalsavik.Windows.Resources;component/Images/Icons/MeetingType/Chat.png";

                // MessageSent, MessageReceived and any undefined enum value land here.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike the other converters here, this one returns the incoming value as it is
            // instead of throwing.
            return value; //not use
        }
    }
}
