/*
 * Presents one ended conference in the activity list, turning the domain activity's date, status,
 * conference info and participants into bindable properties. The constructor and every reload
 * notification copy the source data, then start a background task that recomputes the category and
 * builds the participant list without the current user. That list is swapped into Contacts on the
 * UI thread, and the owner label is generated afterwards. Category is derived from Kind and
 * Viewed; each change to it asks the owning ActivitiesViewModel to refresh its view. Dispose
 * detaches the reload handler, cancels the latest load and clears the contacts.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using System.Windows;
using Dalsavik.IM.Model.Domain.Conferences;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight;
using System.Threading;
using System.Threading.Tasks;
using Dalsavik.Tools.Threading;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Presentation.Data.Activities
{
    // Attention !!! la synchro utilisée pour l'affichage des contact est masquée, donc il ne faut pas l'utuliser dans ce projet
    // Les Contacts sont capturés au moment de la creation de l'activité (voir LoadContacts())
    public class UIEndedConferenceActivity : ObservableObject, IUIConferenceHistoryActivity
    {
        /// <summary>
        /// One logger shared by all instances; IMException failures are logged at Info level and
        /// every other exception at Error level.
        /// </summary>
        private readonly static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UIEndedConferenceActivity));
        private readonly IEndedConferenceActivity m_conferenceActivity;
        private readonly ActivitiesViewModel m_ActivitiesManager;
        
        /// <summary>
        /// Captured once at construction from the profile; used to leave the current user out of
        /// Contacts and to show "Me" as the owner.
        /// </summary>
        private Guid m_myID;
        private ContactManager m_ContactManager;

        /// <summary>
        /// Only the token and task from the most recent LoadContacts call are kept, so Dispose can
        /// cancel only that load.
        /// </summary>
        private CancellationTokenSource m_token;
        private Task m_loadingTask;
        private CustomDispatcher loadDispatcher;
        public const string ConferenceInfosPropertyName = "ConferenceInfos";

        private UIConferencesInfo m_ConferenceInfos;

        /// <summary>
        /// Sets and gets the ConferenceInfos property.
        /// </summary>
        public UIConferencesInfo ConferenceInfos
        {
            get
            {
                return m_ConferenceInfos;
            }

            // Assigning a non-null value also copies its Name into Name; assigning null keeps the
            // previous Name.
            internal set
            {
                if (m_ConferenceInfos == value)
                {
                    return;
                }

                m_ConferenceInfos = value;
                if (m_ConferenceInfos != null)
                {
                    Name = m_ConferenceInfos.Name;
                }
                RaisePropertyChanged(ConferenceInfosPropertyName);
            }
        }

        public const string OwnerLabelPropertyName = "OwnerLabel";

        /// <summary>
        /// Placeholder shown until GenerateOwnerLabel runs for the first time.
        /// </summary>
        private string m_OwnerLabel = "...";

        /// <summary>
        /// Sets and gets the OwnerLabel property.
        /// </summary>
        public string OwnerLabel
        {
            get
            {
                return m_OwnerLabel;
            }

            protected set
            {
                if (m_OwnerLabel == value)
                {
                    return;
                }

                m_OwnerLabel = value;
                RaisePropertyChanged(OwnerLabelPropertyName);
            }
        }

        public const string OwnerLabelCountPropertyName = "OwnerLabelCount";

        private string m_OwnerLabelCount;

        /// <summary>
        /// Sets and gets the OwnerLabelCount property.
        /// </summary>
        public string OwnerLabelCount
        {
            get
            {
                return m_OwnerLabelCount;
            }

            protected set
            {
                if (m_OwnerLabelCount == value)
                {
                    return;
                }

                m_OwnerLabelCount = value;
                RaisePropertyChanged(OwnerLabelCountPropertyName);
            }
        }

        /// <summary>
        /// Builds the label from the given list: an empty list gives "Creating...", one contact
        /// gives that nickname, and more are sorted by nickname and comma-joined, so ["Zoe", "Al"]
        /// becomes "Al, Zoe".
        /// </summary>
        private string UpdateName(IList<UIBaseContact> lst)
        {
            // calcul du nom
            string label;
            if (lst.Count == 0)
            {
                label = "Creating...";
            }
            else if (lst.Count == 1)
            {
                label = lst[0].NickName;
            }
            else
            {
                var contacts = lst.OrderBy(u => u.NickName).Select((u) => u.NickName).ToList();
                label = String.Join(", ", contacts);
            }
            return label;
        }

        private void GenerateOwnerLabel()
        {
            string ownerLabel = "";
            // Without a known owner, both labels fall back to the participant names, and
            // OwnerLabel and OwnerLabelCount are identical.
            if (ConferenceInfos == null || ConferenceInfos.Owner == null)
            {
                OwnerLabel = UpdateName(m_contacts);
                OwnerLabelCount = OwnerLabel;
                return;
            }


            if (ConferenceInfos.Owner.UserID == m_myID)
            {
                ownerLabel += "Me";
            }
            else
            {
                ownerLabel += ConferenceInfos.Owner.NickName;
            }
            OwnerLabel = ownerLabel;

            // m_contacts already excludes the current user, so an owner "Bob" with three other
            // participants gives OwnerLabel "Bob" and OwnerLabelCount "Bob (+3)"; with none, both
            // are "Bob".
            int count = m_contacts.Count;
            if (count > 0)
            {
                ownerLabel += " (+" + count + ")";
            }
            OwnerLabelCount = ownerLabel;
        }

        public const string NamePropertyName = "Name";

        private DateTime m_Date;
        private string m_Name;

        /// <summary>
        /// Order matters here: the owner must be set before anything can change Category, because
        /// the Category setter calls RefreshView, and Contacts must exist before LoadContacts
        /// starts its task.
        /// </summary>
        internal UIEndedConferenceActivity(IEndedConferenceActivity source, ActivitiesViewModel owner)
        {
            m_myID = ViewModelLocator.Instance.Profile.UserID;
            m_ContactManager = ViewModelLocator.Instance.ContactManager;
            m_ActivitiesManager = owner;


            m_conferenceActivity = source;
            Date = m_conferenceActivity.Date;
            ConferenceInfos = new UIConferencesInfo(m_conferenceActivity.ConferenceInfos);

            // This writes the field directly instead of going through Kind, so no CalcCategory,
            // RefreshView or change notification fires during construction; the category is
            // computed later inside the load task.
            m_Kind = m_conferenceActivity.Status.ToInternal();
            loadDispatcher = ViewModelLocator.Instance.ImageLoader.LoadDispatcher;

            Contacts = new ObservableCollectionEx<UIBaseContact>();

            // Gestion des events sync / async
            m_conferenceActivity.OnReloadActivity += m_conferenceActivity_OnReloadActivity;
            LoadContacts();
        }

        /// <summary>
        /// Re-copies date, conference info and status from the source. Kind goes through its
        /// setter, so the category is recomputed at once if the status changed, and again when the
        /// contacts reload.
        /// </summary>
        void m_conferenceActivity_OnReloadActivity(object sender, NotificationEventArgs<ReloadNotification> e)
        {
            Date = m_conferenceActivity.Date;
            ConferenceInfos = new UIConferencesInfo(m_conferenceActivity.ConferenceInfos);
            Kind = m_conferenceActivity.Status.ToInternal();

            LoadContacts();
        }

        /// <summary>
        /// Cancelling the token stops the contact loop at its next check. The clear is queued onto
        /// the UI thread because Contacts is bound there.
        /// </summary>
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

            // Remise à 0
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                      {
                                                          if (m_contacts != null)
                                                          {
                                                              m_contacts.Clear();
                                                          }
                                                      });
        }

        /// <summary>
        /// Each call replaces the token and the task. The token is also passed to StartNew, so a
        /// load cancelled before it starts never runs.
        /// </summary>
        private void LoadContacts()
        {
            m_token = new CancellationTokenSource();

            m_loadingTask = Task.Factory.StartNew(() => LoadContactsTask(m_token.Token), m_token.Token);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The category is updated first, and the participant list is
        /// built in a local list so the bound collection is not touched off the UI thread while
        /// looping.
        /// </summary>
        private void LoadContactsTask(CancellationToken token)
        {
            // Met à jour le statut
            CalcCategory();

            try
            {
                #region contacts
                {
                    List<UIBaseContact> lst = new List<UIBaseContact>();
                    if (m_conferenceActivity.Contacts.Any())
                    {
                        foreach (var c in m_conferenceActivity.Contacts)
                        {
                            // Cancellation is checked before each contact, and returning here
                            // leaves Contacts and the labels as they were.
                            if (token.IsCancellationRequested)
                            {
                                return;
                            }

                            // Skips the current user, so a conference whose only participant is
                            // the user produces an empty list; that clears Contacts and, without
                            // an owner, shows "Creating...".
                            if (m_myID != c.UserId)
                            {
                                var uist = m_ContactManager.GetOrCreateContact(c);
                                lst.Add(uist);
                            }
                        }

                        // Contacts is cleared and refilled in one UI-thread operation, with the
                        // adds made inside a DelayNotifications scope. The owner label is
                        // generated after the refill so its count reflects the new list.
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                                  {
                                                                      Contacts.Clear();

                                                                      using (var del = Contacts.DelayNotifications())
                                                                      {
                                                                          foreach (var uis in lst)
                                                                          {
                                                                              del.Add(uis);
                                                                          }
                                                                      }
                                                                      GenerateOwnerLabel();
                                                                  });
                    }
                    else
                    {
                        // When the source has no contacts, the existing Contacts collection is
                        // left untouched and the label is generated directly on this background
                        // thread.
                        GenerateOwnerLabel();   
                    }
                }
                #endregion
            }
            catch (IMException ex)
            {
                _log.Info("LoadContacts failed", ex);
            }
            catch (Exception ex)
            {
                _log.Error("LoadContacts failed", ex);
            }
        }

        /// <summary>
        /// Adds a single contact on the UI thread, only if it is not already present, and holds a
        /// lock on this instance while doing so.
        /// </summary>
        private void AddContact(UIBaseContact c)
        {
            lock (this)
            {
                UIDispatcherHelper.CheckInvokeOnUI(() =>
                {
                    if (!Contacts.Contains(c))
                    {
                        Contacts.Add(c);
                    }
                });
            }
        }

        /// <summary>
        /// Negated ticks make later dates yield smaller values, so an ascending sort on TimeStamp
        /// lists the newest activities first.
        /// </summary>
        public long TimeStamp { get { return -m_Date.Ticks; } }

        public DateTime Date
        {
            get
            {
                return m_Date;
            }

            // There is no equality check and no change notification here; every assignment
            // recomputes Period from the new date.
            internal set
            {
                m_Date = value;
                Period = ActivityPeriodGenerator.From(m_Date);
            }
        }

        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name == value)
                {
                    return;
                }
                m_Name = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        /// <summary>
        /// Internal used for notifing final conference kind
        /// </summary>
        public const string KindPropertyName = "Kind";

        private EndedConferenceStatus m_Kind;

        public ActivityPeriod Period
        {
            get;
            internal set;
        }

        public EndedConferenceStatus Kind
        {
            get { return m_Kind; }
            internal set
            {
                if (m_Kind == value)
                {
                    return;
                }
                m_Kind = value;
                CalcCategory();
                RaisePropertyChanged(KindPropertyName);
            }
        }

        /// <summary>
        /// Maps status and Viewed to a title and a group. A missed conference goes in the Missed
        /// group only while it is unviewed, and in Ended once viewed. Attended and Cancelled always
        /// go in Ended. Any other status leaves both title and category unchanged.
        /// </summary>
        private void CalcCategory()
        {
            if (Kind == EndedConferenceStatus.Missed && !Viewed)
            {
                ConferenceTitle = "Missed Conference Details";
                Category = ActivityCategory.Missed;
            }
            else if (Kind == EndedConferenceStatus.Missed)
            {
                ConferenceTitle = "Missed Conference Details";
                Category = ActivityCategory.Ended;
            }
            else if (Kind == EndedConferenceStatus.Attended)
            {
                ConferenceTitle = "Attended Conference Details";
                Category = ActivityCategory.Ended;
            }
            else if (Kind == EndedConferenceStatus.Cancelled)
            {
                ConferenceTitle = "Cancelled Conference Details";
                Category = ActivityCategory.Ended;
            }
        }
        //declaration of the observable collection linked to the UIContact.
        /// <summary>
        /// Internal property on contacts of the conference
        /// </summary>
        public const string ContactsPropertyName = "Contacts";

        private ObservableCollectionEx<UIBaseContact> m_contacts;

        /// <summary>
        /// Assigned once in the constructor; later loads clear and refill this same instance rather
        /// than replacing it.
        /// </summary>
        public ObservableCollectionEx<UIBaseContact> Contacts
        {
            get { return m_contacts; }
            private set
            {
                if (m_contacts == value)
                {
                    return;
                }

                m_contacts = value;
                RaisePropertyChanged(ContactsPropertyName);
            }
        }

        private RelayCommand m_JoinCommand;

        /// <summary>
        /// Created lazily on first access. It announces Calling and Creating, then asks the domain
        /// activity to recreate the conference. The callback makes the result current; if reading
        /// the result or setting it throws, fail stays true and the core state is set back to
        /// OnLine.
        /// </summary>
        public RelayCommand JoinCommand
        {
            get
            {
                return m_JoinCommand
                       ?? (m_JoinCommand = new RelayCommand(
                           () =>
                               {
                                   ConferenceEventMessage.Send(null, ConferenceEvent.Calling, null);
                                   ConferenceStateMessage.Send(null, ConferenceState.Creating);

                                   m_conferenceActivity.ReCreate(
                                       res =>
                                       {
                                           bool fail = true;
                                           try
                                           {
                                               IConference conf = res.Result.Conference;

                                               ViewModelLocator.Instance.Conferences.SetCurentConference(conf);
                                               fail = false;
                                           }
                                           catch (IMException ex)
                                           {
                                               _log.Info("RecreateCommand failed", ex);
                                           }
                                           catch (Exception ex)
                                           {
                                               _log.Error("RecreateCommand failed", ex);
                                           }
                                           finally
                                           {
                                               if (fail)
                                               {
                                                   CoreStateMessage.Send(CoreState.OnLine, null);
                                               }
                                           }
                                       });
                               }));
            }
        }

        /// <summary>
        /// An ended conference can always be joined again through JoinCommand, and it is never
        /// reported as active.
        /// </summary>
        public bool IsJoinable
        {
            get { return true; }
        }

        public bool IsActive
        {
            get { return false; }
        }

        public const string ViewedPropertyName = "Viewed";

        /// <summary>
        /// Defaults to true, so a missed conference starts in the Ended group until Viewed is set
        /// to false.
        /// </summary>
        private bool m_Viewed = true;
        public bool Viewed
        {
            get { return m_Viewed; }
            set
            {
                if (m_Viewed == value)
                {
                    return;
                }
                
                m_Viewed = value;
                RaisePropertyChanged(ViewedPropertyName);

                CalcCategory();
            }
        }

        /// <summary>
        /// A constant <see cref="System.String"/> used to identify the <see cref="Category"/> property.
        /// </summary>
        public const string CategoryPropertyName = "Category";

        /// <summary>
        /// Starts as Ended, and the setter ignores equal values, so an activity that stays Ended
        /// never triggers RefreshView.
        /// </summary>
        private CustomGroup m_Category = ActivityCategory.Ended;

        /// <summary>
        /// Provides the setter and the getter of the Category property.
        /// </summary>
        public CustomGroup Category
        {
            get
            {
                return m_Category;
            }

            internal set
            {
                if (m_Category == value)
                {
                    return;
                }

                m_Category = value;

                // The owner's view is refreshed before the property change is raised, so
                // regrouping happens whenever the category actually changes.
                m_ActivitiesManager.RefreshView();

                RaisePropertyChanged(CategoryPropertyName);
            }
        }

        /// <summary>
        /// A constant <see cref="System.String"/> used to identify the <see cref="ConferenceTitle"/> property.
        /// </summary>
        public const string ConferenceTitlePropertyName = "ConferenceTitle";

        private string m_ConferenceTitle;

        /// <summary>
        /// usefull property for bindling
        /// </summary>
        public string ConferenceTitle
        {
            get { return m_ConferenceTitle; }
            set
            {
                if (m_ConferenceTitle == value)
                {
                    return;
                }

                m_ConferenceTitle = value;
                RaisePropertyChanged(ConferenceTitlePropertyName);
            }
        }

        /// <summary>
        /// property propagation for Soft deletion.
        /// </summary>
        public const string DeletedPropertyName = "Deleted";

        /// <summary>
        /// Only stores the flag and raises a change notification; nothing else in this class reads
        /// it.
        /// </summary>
        private bool m_Deleted;

        public bool Deleted
        {
            get { return m_Deleted; }
            set
            {
                if (m_Deleted == value)
                {
                    return;
                }

                m_Deleted = value;
                RaisePropertyChanged(DeletedPropertyName);
            }
        }

        /// <summary>
        /// Passes through the domain activity's key unchanged.
        /// </summary>
        public string InternalKey
        {
            get
            {
                return m_conferenceActivity.ActivityKey;
            }
        }
    }
}
