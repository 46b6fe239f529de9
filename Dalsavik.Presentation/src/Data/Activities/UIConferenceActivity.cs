/*
 * Declares the conference activity contracts built on IUIActivity, a history activity that adds a
 * contact collection, and a three-state participant response.
 */
#region Using Directives

using GalaSoft.MvvmLight.Command;
using log4net;
using ObservableCollectionEx = System.Collections.ObjectModel.ObservableCollectionEx<Dalsavik.Presentation.Data.UIBaseContact>;
using Dalsavik.Presentation.ViewModel;

#endregion

namespace Dalsavik.Presentation.Data.Activities
{
    public interface IUIConferenceActivity : IUIActivity
    {
        UIConferencesInfo ConferenceInfos { get; }
        string OwnerLabel { get; }
        string OwnerLabelCount { get; }
    }

    public interface IUIConferenceHistoryActivity : IUIConferenceActivity, IUIActivity
    {
        ObservableCollectionEx Contacts { get; }
    }

    /// <summary>
    /// Pending is the first member, so it is the default value of an uninitialised
    /// ParticipantStatus field.
    /// </summary>
    public enum ParticipantStatus
    {
        Pending,
        Accepted,
        Declined
    }
}
