/*
 * Provides the four shared display groups that activities are bucketed into: live, scheduled,
 * missed and past conferences. Each group pairs a numeric id, a label, a visual level and an icon
 * pack URI, and all four are built once in the static constructor.
 */
using System;
using Dalsavik.Presentation.Enums;
using System.Windows;

namespace Dalsavik.Presentation.Data.Activities
{
    public class ActivityCategory
    {
        public static CustomGroup Live { get; private set; }
        public static CustomGroup Ended { get; private set; }
        public static CustomGroup Missed { get; private set; }
        public static CustomGroup Scheduled { get; private set; }

        /// <summary>
        /// The static constructor runs once, before the first access to any of these properties, so
        /// callers always get the same four instances and can compare groups by reference.
        /// </summary>
        static ActivityCategory()
        {
            Live = new CustomGroup(1, "Live conferences",
                                   VisualLevel.Normal)
            {
                Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/Activities/LiveConference.png",
                               UriKind.RelativeOrAbsolute)
            };
            Scheduled = new CustomGroup(2, "Scheduled conferences",
                                        VisualLevel.Normal)
            {
                Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/Activities/ScheduledConference.png",
                               UriKind.RelativeOrAbsolute)
            };
            // Missed is the only group given VisualLevel.High; the other three use Normal.
            Missed = new CustomGroup(3, "Missed conferences",
                                     VisualLevel.High)
            {
                Icon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/Activities/MissedConference.png",
                               UriKind.RelativeOrAbsolute)
            };
            Ended = new CustomGroup(4, "Past conferences",
                                    VisualLevel.Normal)
            {
                Icon =
                    new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/Activities/EndedConference.png",
                            UriKind.RelativeOrAbsolute)
            };
        }
    }
}
