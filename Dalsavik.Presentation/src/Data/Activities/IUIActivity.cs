#region

using System;
using GalaSoft.MvvmLight.Command;

#endregion

namespace Dalsavik.Presentation.Data.Activities
{
    /// <summary>
    /// Buckets run from most recent to oldest, and the numeric values follow that order.
    /// </summary>
    public enum ActivityPeriod
    {
        Today = 0,
        Yesterday = 1,
        ThisWeek = 2,
        LastWeek = 3,
        ThisMonth = 4,
        LastMonth = 5,
        Previously = 6
    }

    /// <summary>
    /// This is the contract for entries in the activity-history lists.
    /// </summary>
    public interface IUIActivity : IDisposable
    {
        string ConferenceTitle { get; }

        /// <summary>
        /// TimeStamp is given alongside Date; its unit is not fixed by this contract.
        /// </summary>
        long TimeStamp { get; }

        /// <summary>
        ///     Get the internal key use to locally identify the activity
        /// </summary>
        string InternalKey { get; }

        /// <summary>
        ///     Get the date when the activity was registered
        /// </summary>
        DateTime Date { get; }

        /// <summary>
        ///     Get the name of the activity
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Get the time period where the activity happened
        /// </summary>
        ActivityPeriod Period { get; }

        bool IsActive { get; }

        /// <summary>
        ///     Get or set wether the activity is viewed or not
        /// </summary>
        bool Viewed { get; set; }

        CustomGroup Category { get; }

        /// <summary>
        /// if this activity doesn't appear anymore (e.g. use removed an old call...)
        /// </summary>
        bool Deleted { get; set; }


        /// <summary>
        /// This is the command used to rejoin the activity; IsJoinable reports whether it applies.
        /// </summary>
        RelayCommand JoinCommand { get; }


        bool IsJoinable { get; }
    }
}
