/*
 * Contracts for conference history entries shown in the UI. IUIConferenceHistory carries title,
 * timestamp, key, date, state flags, category and a join command. IUIConferenceActivity adds
 * conference info and a participants label, and IUIConferenceHistoryActivity adds an observable
 * contact list. ActivityPeriod names time ranges from today back to earlier, and ParticipantStatus
 * names an invitee's answer.
 */
using System;
using System.Collections.ObjectModel;
using Dalsavik.Presentation.Data.ContactsEvents;
using GalaSoft.MvvmLight.Command;

namespace Dalsavik.Presentation.Data.ConferenceHistory
{
    /// <summary>
    /// Represents a period in time
    /// </summary>
    public enum ActivityPeriod
    {
        Today,
        Yesterday,
        ThisWeek,
        LastWeek,
        ThisMonth,
        LastMonth,
        Previously,
    }

    public interface IUIConferenceActivity : IUIConferenceHistory
    {
        UIConferenceInfo ConferenceInfos { get; }
        string ParticipantsLabel { get; }
    }

    public interface IUIConferenceHistory : IDisposable
    {
        string ConferenceTitle { get; }
        long TimeStamp { get; }
        string InternalKey { get; }
        DateTime Date { get; }
        string Name { get; }
        bool IsActive { get; }
        bool Viewed { get; set; }
        CustomGroup Category { get; }
        bool Deleted { get; set; }
        RelayCommand JoinCommand { get;}
        bool IsJoinable { get; }
        bool HasDetails { get; }
    }

    public enum ParticipantStatus
    {
        Pending,
        Accepted,
        Declined
    }

    /// <summary>
    /// Listing IUIConferenceHistory again adds nothing, since IUIConferenceActivity already
    /// inherits it.
    /// </summary>
    public interface IUIConferenceHistoryActivity : IUIConferenceActivity, IUIConferenceHistory
    {
           ObservableCollectionEx<UIBaseContact> Contacts { get; }
    }
}
