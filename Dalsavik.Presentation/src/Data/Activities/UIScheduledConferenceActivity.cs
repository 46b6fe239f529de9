/*
 * Wraps a scheduled conference activity from the model as a bindable list entry, copying its
 * infos, live state, date and recurrence into observable properties. The constructor and every
 * reload notification run ApplyData, which recomputes joinability and starts a background load of
 * participants. Each load cancels the previous one, builds the participant list off the UI thread,
 * swaps it into Participants on the dispatcher, and then rebuilds the owner labels. The join and
 * cancel commands forward to the model's ForceCreate and CancelSchedulation and react to their
 * callbacks. Dispose detaches the reload handler and stops any pending load.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model.Domain.Conferences;
using System;
using System.Collections.ObjectModel;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model;
using System.Threading.Tasks;
using Dalsavik.Tools.Threading;
using System.Collections.Generic;
using Dalsavik.Presentation.Tools;
using System.Linq;
using Dalsavik.IM.Model.Exceptions;
using System.Threading;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Presentation.Data.Activities
{
    public class UIScheduledConferenceActivity : ObservableObject, IUIConferenceActivity
    {
        /// <summary>
        /// The wrapped model activity is the source of every value ApplyData copies, and the target
        /// of the join and cancel calls.
        /// </summary>
        IScheduledConferenceActivity m_conferenceActivity;
        ActivitiesViewModel m_ActivitiesManager;
        /// <summary>
        /// Belongs to the most recent participant load; LoadContacts replaces it and Dispose
        /// cancels it.
        /// </summary>
        CancellationTokenSource m_token;
        Task m_loadingTask;
        /// <summary>
        /// The current user's ID, read once at construction and compared with the owner's ID for
        /// joinability and for the "Me" label.
        /// </summary>
        Guid m_myID;
        ContactManager m_contactManager;

        public string InternalKey
        {
            get
            {
                return m_conferenceActivity.ActivityKey;
            }
        }

        public const string ConferenceInfosPropertyName = "ConferenceInfos";
        private UIConferencesInfo m_ConferenceInfos = null;





        public const string TimeStampPropertyName = "TimeStamp";
        public const string DatePropertyName = "Date";

        private DateTime m_Date;

        private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UIScheduledConferenceActivity));
        internal UIScheduledConferenceActivity(IScheduledConferenceActivity source, ActivitiesViewModel owner)
        {
            // Participants must exist before ApplyData runs, because the participant load and
            // GenerateOwnerLabel both use the collection.
            m_myID = ViewModelLocator.Instance.Profile.UserID;
            m_contactManager = ViewModelLocator.Instance.ContactManager;
            m_ActivitiesManager = owner;
            m_conferenceActivity = source;
            Participants = new ObservableCollectionEx<UIParticipant>();
            // The handler is attached before the first ApplyData, so every later reload re-applies
            // all of the data.
            m_conferenceActivity.OnReloadActivity += m_conferenceActivity_OnReloadActivity;
            ApplyData();
        }
        /// <summary>
        /// Re-reads the whole model state. A new UIConferencesInfo is built on each call, and its
        /// setter also updates Name.
        /// </summary>
        private void ApplyData()
        {
            this.ConferenceInfos = new UIConferencesInfo(m_conferenceActivity.ConferenceInfos);

            this.IsActive = m_conferenceActivity.IsLive;

            if (ConferenceInfos != null && ConferenceInfos.Owner != null)
            {
                // When owner info exists, only the owner may join, and only while the conference
                // is not live. For example, if another user owns it, IsJoinable is false even when
                // it is not live.
                this.IsJoinable = m_myID == ConferenceInfos.Owner.UserID && !this.IsActive;
            }
            else
            {
                // Without owner info, anyone may join while the conference is not live.
                this.IsJoinable = !this.IsActive;
            }

            // Setting Date also recomputes Period and asks the owning view model to refresh its
            // view.
            this.Date = m_conferenceActivity.Date;

            RecurrenceString = m_conferenceActivity.RecurrenceString;
            // Started last, so the owner labels rebuilt after the load see the ConferenceInfos set
            // above.
            LoadContacts();
        }
        void m_conferenceActivity_OnReloadActivity(object sender, IM.Model.Notifications.NotificationEventArgs<IM.Model.Notifications.ReloadNotification> e)
        {
            ApplyData();
        }

        public string ConferenceTitle
        {
            get
            {
                return "Scheduled Conference Details";
            }
        }


        public void Dispose()
        {
            m_conferenceActivity.OnReloadActivity -= m_conferenceActivity_OnReloadActivity;
            if (m_token != null)
            {
                m_token.Cancel();
            }
            if (m_loadingTask != null)
            {
                m_loadingTask.TryDispose(true);
            }
            // The collection is bound to the UI, so it is cleared on the dispatcher thread, as the
            // load does.
            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    if (m_Participants != null)
                    {
                        Participants.Clear();
                    }
                }
                );
        }

        /// <summary>
        /// Cancels the earlier load before replacing m_token and m_loadingTask, so Dispose only
        /// needs to cancel and wait for the latest load.
        /// </summary>
        private void LoadContacts()
        {
            if (m_token != null)
            {
                m_token.Cancel();
            }
            m_token = new CancellationTokenSource();
            // The task reads the token captured here, the same one passed to StartNew.
            var token = m_token.Token;
            // Runs on a pool thread. Passing the token to StartNew as well lets a load that was
            // cancelled before it started be skipped.
            m_loadingTask = Task.Factory.StartNew(() => LoadContactsTask(token), token);
        }
        private void LoadContactsTask(CancellationToken token)
        {
            try
            {
                Guid myId = Guid.Empty;
                {
                    myId = ViewModelLocator.Instance.Profile.UserID;
                    List<UIParticipant> lst = new List<UIParticipant>();
                    // Empty and non-empty cases both post to the UI thread, so Participants and
                    // the labels are refreshed either way.
                    if (m_conferenceActivity.Participants.Any())
                    {
                        foreach (IScheduledParticipant participant in m_conferenceActivity.Participants)
                        {
                            UIParticipant toadd = null;
                            // Checked for each participant, so a load superseded by a newer reload
                            // stops building its list early.
                            if (token.IsCancellationRequested == true)
                            {
                                return;
                            }
                            // Participants that are neither external nor Dalsavik invitees are
                            // skipped.
                            if (participant is IScheduledExternalParticipant)
                            {
                                var contact = participant as IScheduledExternalParticipant;
                                toadd = new UIExternalParticipant(contact.Status.ToInternal(), contact.Email);
                            }
                            else if (participant is IScheduledDalsavikParticipant)
                            {
                                var contact = participant as IScheduledDalsavikParticipant;
                                // Dalsavik participants are mapped through the contact manager so
                                // they share one contact object per profile.
                                toadd = new UIDalsavikParticipant(contact.Status.ToInternal(), m_contactManager.GetOrCreateContact(contact.UserProfile), contact.Email);
                            }
                            if (toadd != null)
                            {
                                lst.Add(toadd);
                            }

                        }
                        DispatcherHelper.CheckBeginInvokeOnUI(
                        () =>
                        {
                            // Checked again on the UI thread, because a newer load may have been
                            // started between posting and running this callback. That stops an
                            // older list from overwriting a newer one.
                            if (token.IsCancellationRequested)
                            {
                                return;
                            }
                            Participants.Clear();
                            // Notifications are held back while items are added, so bound views
                            // see one batch rather than one change per participant.
                            using (var tmp = Participants.DelayNotifications())
                            {
                                foreach (var cont in lst)
                                {

                                    tmp.Add(cont);
                                }
                            }
                            // Runs after the collection is filled, so the count in OwnerLabelCount
                            // matches the new list.
                            GenerateOwnerLabel();

                        });
                    }
                    else
                    {
                        // With no invitees the list is cleared on the UI thread, and the label
                        // is built from the empty list.
                        DispatcherHelper.CheckBeginInvokeOnUI(
                        () =>
                        {
                            if (token.IsCancellationRequested)
                            {
                                return;
                            }
                            Participants.Clear();
                            GenerateOwnerLabel();
                        });
                    }


                }

            }
            catch (IMException expt)
            {
                _log.Info("LoadContacts failed", expt);
            }
            catch (Exception expt)
            {
                _log.Error("LoadContacts failed", expt);
            }
        }

        public UIConferencesInfo ConferenceInfos
        {
            get
            {
                return m_ConferenceInfos;
            }

            internal set
            {
                if (m_ConferenceInfos == value)
                    return;


                m_ConferenceInfos = value;

                // A null value leaves Name at its previous value.
                if (m_ConferenceInfos != null)
                    this.Name = m_ConferenceInfos.Name;

                // Update bindings, no broadcast
                RaisePropertyChanged(ConferenceInfosPropertyName);
            }
        }
        public long TimeStamp
        {
            get
            {
                // Rises with the scheduled date, unlike the demo entry, whose stamp is negated.
                return m_Date.Ticks;
            }
        }
        public DateTime Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                if (m_Date == value)
                    return;

                m_Date = value;
                // Period and the owner's view are refreshed before the notifications are raised,
                // so listeners see a consistent period.
                this.Period = ActivityPeriodGenerator.From(value);
                m_ActivitiesManager.RefreshView();
                RaisePropertyChanged(DatePropertyName);
                // Raised alongside Date because TimeStamp is derived from m_Date.
                RaisePropertyChanged(TimeStampPropertyName);

            }
        }

        public const string NamePropertyName = "Name";
        private String m_Name = null;
        public String Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                if (m_Name == value)
                    return;


                m_Name = value;

                // Update bindings, no broadcast
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public ActivityPeriod Period
        {
            get;
            internal set;
        }

        public const string ParticipantsPropertyName = "Participants";
        private ObservableCollectionEx<UIParticipant> m_Participants = null;

        public ObservableCollectionEx<UIParticipant> Participants
        {
            get
            {
                return m_Participants;
            }

            private set
            {
                if (m_Participants == value)
                    return;

                m_Participants = value;

                // Update bindings, no broadcast
                RaisePropertyChanged(ParticipantsPropertyName);
            }
        }

        public const string IsActivePropertyName = "IsActive";

        private bool m_IsActive = false;
        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
            set
            {
                if (m_IsActive == value)
                    return;

                m_IsActive = value;

                // Update bindings, no broadcast
                RaisePropertyChanged(IsActivePropertyName);
            }
        }



        public const string ViewedPropertyName = "Viewed";
        /// <summary>
        /// Starts as true, so a new scheduled entry counts as already viewed until it is set
        /// otherwise.
        /// </summary>
        bool m_Viewed = true;
        public bool Viewed
        {
            get
            {
                return m_Viewed;
            }
            set
            {
                if (m_Viewed == value)
                    return;

                m_Viewed = value;

                RaisePropertyChanged(ViewedPropertyName);
            }
        }

        public CustomGroup Category
        {
            get
            {
                return ActivityCategory.Scheduled;
            }
        }

        public const string OwnerLabelPropertyName = "OwnerLabel";
        /// <summary>
        /// Shows "..." until GenerateOwnerLabel runs with known owner info.
        /// </summary>
        string m_OwnerLabel = "...";
        public string OwnerLabel
        {
            get
            {
                return m_OwnerLabel;
            }
            protected set
            {
                if (m_OwnerLabel == value)
                    return;

                m_OwnerLabel = value;

                // Update bindings, no broadcast
                RaisePropertyChanged(OwnerLabelPropertyName);
            }
        }

        public const string OwnerLabelCountPropertyName = "OwnerLabelCount";
        string m_OwnerLabelCount;
        public string OwnerLabelCount
        {
            get
            {
                return m_OwnerLabelCount;
            }
            protected set
            {
                if (m_OwnerLabelCount == value)
                    return;

                m_OwnerLabelCount = value;

                // Update bindings, no broadcast
                RaisePropertyChanged(OwnerLabelCountPropertyName);
            }
        }
        /// <summary>
        /// The local OwnerLabel shadows the property. The property receives only the owner part,
        /// while OwnerLabelCount gets that part plus the participant count. For example, if the
        /// current user owns the conference and there are 3 participants, OwnerLabel is "Me" and
        /// OwnerLabelCount is "Me (+3)". With 0 participants both are "Me". Without owner info,
        /// neither label changes.
        /// </summary>
        private void GenerateOwnerLabel()
        {
            string OwnerLabel = "";

            if (ConferenceInfos != null && ConferenceInfos.Owner != null)
            {
                if (ConferenceInfos.Owner.UserID == m_myID)
                {
                    OwnerLabel += "Me";
                }
                else
                {
                    OwnerLabel += ConferenceInfos.Owner.NickName;
                }
                this.OwnerLabel = OwnerLabel;
                int count = m_Participants.Count;
                if (count > 0)
                {
                    OwnerLabel += " (+" + count + ")";
                }
                this.OwnerLabelCount = OwnerLabel;
            }
        }

        public const string CanCallPropertyName = "IsJoinable";
        public RelayCommand JoinCommand
        {
            get
            {
                return m_JoinCommand ?? (m_JoinCommand = new RelayCommand(
                    () =>
                    {
                        // The Creating state is broadcast before the model call, so listeners can
                        // react while creation is pending.
                        ConferenceStateMessage.Send(state: ConferenceState.Creating);
                        this.m_conferenceActivity.ForceCreate(
                            (res) =>
                            {
                                bool error = true;
                                try
                                {
                                    // Reading the result may throw. In that case error stays true
                                    // and the finally block sends CoreState.OnLine.
                                    IConference conf = res.Result.Conference;


                                    ViewModelLocator.Instance.Conferences.SetCurentConference(conf);

                                    error = false;
                                }
                                catch (IMException expt)
                                {
                                    _log.Info("ForceCommand failed", expt);
                                }
                                catch (Exception expt)
                                {
                                    _log.Error("ForceCommand failed", expt);
                                }
                                finally
                                {
                                    if (error == true)
                                    {
                                        CoreStateMessage.Send(CoreState.OnLine);
                                    }
                                }
                            }
                            );
                    },
                    () =>
                    {
                        // Enabled only while IsJoinable holds. The IsJoinable setter raises
                        // CanExecuteChanged to re-evaluate this.
                        return IsJoinable;
                    }
                    ));
            }
        }

        private bool canCancel = true;

        public RelayCommand CancelCommand
        {
            get
            {
                return m_CancelCommand ?? (m_CancelCommand = new RelayCommand(
                    () =>
                    {
                        // Disables the command while the request is in flight, so repeated clicks
                        // do not send several cancellations.
                        canCancel = false;
                        CancelCommand.RaiseCanExecuteChanged();
                        this.m_conferenceActivity.CancelSchedulation(
                            (res) =>
                            {
                                bool error = true;
                                try
                                {
                                    error = !res.Success;
                                }
                                catch (IMException expt)
                                {
                                    _log.Info("Cancel failed", expt);
                                }
                                catch (Exception expt)
                                {
                                    _log.Error("Cancel failed", expt);
                                }
                                finally
                                {
                                    // A failed result or an exception makes canCancel true again.
                                    // On success it stays false, so the command remains disabled.
                                    if (error == true)
                                    {
                                        canCancel = true;
                                    }
                                }
                            }
                            );
                    },
                    () =>
                    {
                        return canCancel;
                    }
                    ));
            }
        }

        private RelayCommand m_JoinCommand = null;
        private RelayCommand m_CancelCommand = null;

        bool m_IsJoinable;
        public bool IsJoinable
        {
            get
            {
                return m_IsJoinable;
            }

            set
            {
                if (m_IsJoinable == value)
                    return;

                m_IsJoinable = value;
                // The join command's can-execute depends on this value, so it is re-queried before
                // bindings are notified.
                JoinCommand.RaiseCanExecuteChanged();
                // The notification uses the name "IsJoinable", taken from CanCallPropertyName.
                RaisePropertyChanged(CanCallPropertyName);
            }
        }

        public const string DeletedPropertyName = "Deleted";

        bool m_Deleted;

        public bool Deleted
        {
            get
            {
                return m_Deleted;
            }
            set
            {
                if (m_Deleted == value)
                    return;

                m_Deleted = value;

                RaisePropertyChanged(DeletedPropertyName);
            }
        }


        public const string RecurrenceStringPropertyName = "RecurrenceString";

        string m_RecurrenceString = null;
        public string RecurrenceString
        {
            get
            {
                return m_RecurrenceString;
            }
            internal set
            {
                if (m_RecurrenceString == value)
                    return;

                m_RecurrenceString = value;
                // An entry counts as repeated whenever its recurrence text has any non-whitespace
                // character. Null, empty and blank values all make IsRepeated false.
                IsRepeated = !string.IsNullOrWhiteSpace(m_RecurrenceString);
                RaisePropertyChanged(RecurrenceStringPropertyName);
            }
        }

        public const string IsRepeatedPropertyName = "IsRepeated";
        bool m_IsRepeated = false;
        public bool IsRepeated
        {
            get
            {
                return m_IsRepeated;
            }
            private set
            {
                if (m_IsRepeated == value)
                    return;

                m_IsRepeated = value;
                RaisePropertyChanged(IsRepeatedPropertyName);
            }
        }

    }
}
