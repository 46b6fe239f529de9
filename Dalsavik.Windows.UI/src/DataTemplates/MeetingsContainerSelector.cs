/*
 * Gives live meetings the "Live" container style and every other meeting the "Default" style from
 * the meetings style dictionary.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.Meetings;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class MeetingsContainerSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // Items must be UIMeeting; for anything else the as-cast gives null and reading State
            // throws.
            UIMeeting conference = item as UIMeeting;

            if (conference.State == MeetingConfState.Live)
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Meetings/MeetingsContainerStyle.xaml", "Live");
            else
            {
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Meetings/MeetingsContainerStyle.xaml", "Default");
            }
        }
    }
}
