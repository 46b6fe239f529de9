/*
 * Presents a scheduled conference in the history list. ApplyData copies the info, live flag, date
 * and recurrence from the domain record, works out whether the user may join, and restarts the
 * participant load; it runs from the constructor and on each reload event. Participants are built
 * on a background task as external or Dalsavik participants and swapped into Participants on the
 * UI thread, guarded by a cancellation token. JoinCommand forces the conference to be created, and
 * CancelCommand asks the record to cancel the schedule while disabling itself until the request
 * fails. Dispose unsubscribes, cancels the load and clears Participants on the UI thread.
 */
namespace Dalsavik.Presentation.Data.ConferenceHistory
{
  using System;
  using System.Collections.ObjectModel;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading;
  using System.Threading.Tasks;

  using GalaSoft.MvvmLight.Command;
  using GalaSoft.MvvmLight.Messaging;
  using GalaSoft.MvvmLight.Threading;

  using Dalsavik.IM.Model;
  using Dalsavik.IM.Model.Domain;
  using Dalsavik.IM.Model.Domain.Activities;
  using Dalsavik.IM.Model.Domain.Conferences;
  using Dalsavik.IM.Model.Exceptions;
  using Dalsavik.IM.Model.Notifications;
  using Dalsavik.IM.Model.Results;
  using Dalsavik.Presentation;
  using Dalsavik.Presentation.Enums;
  using Dalsavik.Presentation.Messages;
  using Dalsavik.Presentation.Tools;
  using Dalsavik.Presentation.ViewModel;
  using Dalsavik.Tools.Threading;

  public class UIScheduledConferenceHistory : UIBaseConferenceHistory, IUIConferenceActivity
  {
    private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UIScheduledConferenceHistory));

    public const string TimeStampPropertyName = "TimeStamp";

    public const string DatePropertyName = "Date";

    public const string ParticipantsPropertyName = "Participants";

    public const string IsActivePropertyName = "IsActive";

    public const string RecurrenceStringPropertyName = "RecurrenceString";

    public const string RecurringPropertyName = "Recurring";

    public const string IsRepeatedPropertyName = "IsRepeated";

    public const string IsEditablePropertyName = "IsEditable";

    private IScheduledConferenceHistory m_ConferenceHistory = null;

    private ActivitiesViewModel m_ActivitiesManager = null;
    private CancellationTokenSource m_token;
    private Task m_loadingTask;

    private ContactManager m_contactManager;

    public override string InternalKey {
      get { return m_ConferenceHistory.ActivityKey as string; }
    }

    public string MeetId { get { return m_ConferenceHistory.Id; } }

    internal UIScheduledConferenceHistory(IScheduledConferenceHistory source, ActivitiesViewModel owner)
    {
      m_myID = ViewModelLocator.Instance.Profile.UserID;
      m_contactManager = ViewModelLocator.Instance.ContactManager;

      m_ActivitiesManager = owner;

      m_ConferenceHistory = source;

      // The collection must exist before ApplyData, because the load and GenerateOwnerLabel both
      // use Participants.
      this.Participants = new ObservableCollection<UIParticipant>();

      m_ConferenceHistory.OnReloadActivity += new EventHandler<NotificationEventArgs<ReloadNotification>>(m_conferenceActivity_OnReloadActivity);

      ApplyData();
    }

    private void ApplyData()
    {
      ConferenceInfos = new UIConferenceInfo(m_ConferenceHistory.ConferenceInfos);

      IsActive = m_ConferenceHistory.IsLive;

      if (null != this.ConferenceInfos && null != this.ConferenceInfos.Owner) {
        // When the owner is known, only the owner may join, and only while the conference is not
        // live. For example, if the owner's UserID equals m_myID and IsLive is false, IsJoinable
        // is true; if IsLive is true, it is false. When the owner is unknown, anyone may join a
        // conference that is not live.
        IsJoinable = m_myID == this.ConferenceInfos.Owner.UserID && !IsActive;
      } else {
        IsJoinable = !IsActive;
      }

      // The Date setter also recomputes Period and asks the owning view to refresh.
      Date = m_ConferenceHistory.Date;

      RecurrenceString = m_ConferenceHistory.RecurrenceString;
      // Recurring holds the parsed rule. IsEditable is true only when this value is not null.
      Recurring = RecurringTool.Analyse(m_ConferenceHistory.RecurrenceRule);

      LoadContacts();
    }

    private void m_conferenceActivity_OnReloadActivity(object sender, NotificationEventArgs<ReloadNotification> e) 
    {
      ApplyData();
    }

    #region IContactListItem

    public override string ConferenceTitle {
      get {
        return "Scheduled Conference Details";
      }
      // The setter ignores its value, so the title is always the fixed scheduled text.
      protected set {
      }
    }

    public override void Dispose()
    {
      m_ConferenceHistory.OnReloadActivity -= new EventHandler<NotificationEventArgs<ReloadNotification>>(m_conferenceActivity_OnReloadActivity);

      if (null != m_token) {
        m_token.Cancel();
      }
      if (null != m_loadingTask) {
        m_loadingTask.TryDispose(true);
      }

      // The clearing is posted to the UI thread, which is the same thread the load uses to change
      // Participants.
      DispatcherHelper.CheckBeginInvokeOnUI(() => {
        if (null != m_Participants) {
          m_Participants.Clear();
        }
      });
      base.Dispose();
    }

    private void LoadContacts()
    {
      if (null != m_token) {
        m_token.Cancel();
      }
      m_token = new CancellationTokenSource();
      var token = m_token.Token;
      // The same token is captured by the task and by its UI callback. When ApplyData runs again,
      // the token is cancelled and both steps are abandoned.
      m_loadingTask = Task.Factory.StartNew(() => LoadContactsTask(token), token);

    }

    private void LoadContactsTask(CancellationToken token)
    {
      try
      {

        // DisplayedUser is set on the background task. A null ConferenceInfos here throws, and the
        // general catch block below logs it.
        DisplayedUser = ConferenceInfos.Owner;
        Guid myID = ViewModelLocator.Instance.Profile.UserID;

        List<UIParticipant> lst = new List<UIParticipant>();

        if (m_ConferenceHistory.Participants.Any())
        {
          foreach (IScheduledParticipant item in m_ConferenceHistory.Participants)
          {
            UIParticipant uiContact = null;
            if (token.IsCancellationRequested)
            {
              return;
            }

            // An external participant gets its status and email. A Dalsavik participant also gets
            // a resolved contact from the contact manager. Any other participant type leaves
            // uiContact null and is skipped. Unlike the ended history, the current user is not
            // filtered out.
            if (item is IScheduledExternalParticipant)
            {
              IScheduledExternalParticipant activeItem = item as IScheduledExternalParticipant;
              uiContact = new UIExternalParticipant(activeItem.Status.ToInternal(), activeItem.Email);
            }
            else if (item is IScheduledDalsavikParticipant)
            {
              IScheduledDalsavikParticipant activeItem = item as IScheduledDalsavikParticipant;
              uiContact = new UIDalsavikParticipant(activeItem.Status.ToInternal(), m_contactManager.GetOrCreateContact(activeItem.UserProfile), activeItem.Email);
            }

            if (null != uiContact)
              lst.Add((uiContact));
          }

          // The token is re-checked on the UI thread because a reload may have started a newer
          // load after this callback was queued.
          DispatcherHelper.CheckBeginInvokeOnUI(() =>
          {
            if (token.IsCancellationRequested)
            {
              return;
            }
            Participants.Clear();
            foreach (var contact in lst)
            {
              Participants.Add(contact);
            }
            GenerateOwnerLabel();
          });
        }
        else
        {
          // With no participants, the collection is cleared on the UI thread, and the label is
          // built from the empty list.
          DispatcherHelper.CheckBeginInvokeOnUI(() =>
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
      catch (IMException ex)
      {
        _log.Info("LoadContacts failed", ex);
      }
      catch (Exception e)
      {
        _log.Error("LoadContacts failed", e);
      }
    }

    #region IContactListItemComparer

    /// <summary>
    /// Unlike the ended history, the ticks are not negated, so a later date gives a larger value.
    /// </summary>
    public override long TimeStamp {
      get { return Date.Ticks; }
    }

    #endregion

    #endregion

    #region IConferenceHistory

    #region Date

    public override DateTime Date {
      get { return m_Date; }
      set {
        if (m_Date == value)
          return;

        m_Date = value;
        Period = ActivityPeriodGenerator.From(value);

        // RefreshView is skipped when no owner is set.
        if (null != m_ActivitiesManager)
          m_ActivitiesManager.RefreshView();

        RaisePropertyChanged(DatePropertyName);
        // TimeStamp is derived from Date, so both names are raised together.
        RaisePropertyChanged(TimeStampPropertyName);
      }
    } private DateTime m_Date;

    #endregion

    #region Period

    public ActivityPeriod Period { get; internal set; }

    #endregion

    #region Participants

    public ObservableCollection<UIParticipant> Participants { 
      get { return m_Participants; }
      private set {
        if (m_Participants == value)
          return;
        m_Participants = value;
        RaisePropertyChanged(ParticipantsPropertyName);
      }
    } private ObservableCollection<UIParticipant> m_Participants;

    #endregion

    #region IsActive

    public override bool IsActive {
      get { return m_IsActive; }
      protected set {
        if (m_IsActive == value)
          return;

        m_IsActive = value;
        RaisePropertyChanged(IsActivePropertyName);
      }
    } private bool m_IsActive = false;

    #endregion

    /// <summary>
    /// The category is always Scheduled, and the setter ignores its value.
    /// </summary>
    public override CustomGroup Category { 
      get { return ConferenceHistoryCategory.Scheduled; } 
      protected set { } 
    }

    protected override void GenerateOwnerLabel()
    {
      string label = "";

      // The label is the owner's nickname followed by the total participant count. For example, a
      // nickname "host" with 3 participants gives "host (+3)". Without an owner, ParticipantsLabel
      // keeps its previous value.
      if(this.ConferenceInfos != null && this.ConferenceInfos.Owner != null)
      {
        label = this.ConferenceInfos.Owner.NickName;
        int contactCount = this.Participants.Count;
        label += " (+" + contactCount + ")";
        this.ParticipantsLabel = label;
      }
    }

    public override RelayCommand JoinCommand {
      get {
        // CanExecute follows IsJoinable, and refreshIsJoinable raises the change. The callback
        // sends CoreState.OnLine only when reading the result or setting the current conference
        // throws.
        return m_JoinCommand ?? (m_JoinCommand = new RelayCommand(
          () => {
            ConferenceEventMessage.Send(null, ConferenceEvent.Calling);
            ConferenceStateMessage.Send(null, ConferenceState.Creating);
            m_ConferenceHistory.ForceCreate(res => {
              bool exec = true;
              try {
                IConference conf = res.Result.Conference;
                ViewModelLocator.Instance.Conferences.SetCurentConference(conf);

                exec = false;
              } catch (IMException ex) {
                _log.Info("ForceCommand failed", ex);
              } catch (Exception e) {
                _log.Error("ForceCommand failed", e);
              } finally {
                if (exec) {
                  CoreStateMessage.Send(CoreState.OnLine);
                }
              }
            });
          }, 
          () => IsJoinable
        ));
      }
    }

    private RelayCommand m_JoinCommand;

    #region Cancel command

    public RelayCommand CancelCommand {
      get {
        return m_CancelCommand 
          ?? (m_CancelCommand = new RelayCommand(
            () => {
              // The command is disabled before the request, so repeated clicks do not send a
              // second cancel. It is re-enabled only when the result reports failure or the
              // callback throws. After a successful cancel it stays disabled.
              canCancel = false;
              this.CancelCommand.RaiseCanExecuteChanged();

              m_ConferenceHistory.CancelSchedulation(res => {
                bool exec = true;
                try {
                  exec = !res.Success;
                } catch (IMException ex) {
                  _log.Info("Cancel failed", ex);
                } catch (Exception e) {
                  _log.Error("Cancel failed", e);
                } finally {
                  if (exec) {
                    canCancel = true;
                  }
                }
              });
            }, 
            () => canCancel
        ));
      }
    }

    private RelayCommand m_CancelCommand;
    bool canCancel = true;

    #endregion

    protected override void refreshIsJoinable()
    {
      // IsEditable and the join command's CanExecute both depend on IsJoinable, so both are
      // refreshed together.
      RaisePropertyChanged(IsEditablePropertyName);
      this.JoinCommand.RaiseCanExecuteChanged();
    }

    #region Recurrence

    public string RecurrenceString {
      get { return m_RecurrenceString; }
      internal set {
        if (m_RecurrenceString == value)
          return;

        m_RecurrenceString = value;
        // IsRepeated is true only when the string has non-whitespace text. For example, null or "
        // " gives false.
        IsRepeated = !string.IsNullOrWhiteSpace(m_RecurrenceString);
        RaisePropertyChanged(RecurrenceStringPropertyName);
      }
    }

    public Recurring? Recurring {
      get { return m_Recurring; }
      set {
        if (m_Recurring == value)
          return;

        m_Recurring = value;
        RaisePropertyChanged(RecurringPropertyName);
      }
    } private Recurring? m_Recurring = null;
    private string m_RecurrenceString = null;
    #endregion

    #region IsRepeated

    public bool IsRepeated { 
      get { return m_IsRepeated; }
      private set {
        if(m_IsRepeated == value)
          return;

        m_IsRepeated = value;
        RaisePropertyChanged(IsRepeatedPropertyName);
        RaisePropertyChanged(IsEditablePropertyName);
      }
    } private bool m_IsRepeated;

    #endregion

    #region IsEditable

    public bool IsEditable {
      // Editing requires a recognised recurrence rule and a conference the user may join.
      get { return Recurring != null && IsJoinable; }
    }

    #endregion

    #endregion
  }
}
