/*
 * Presents an ended conference (attended, missed or cancelled) in the history list. The
 * constructor copies the date, conference info and status from the domain record, subscribes to
 * its reload event and starts a background contact load; each reload repeats those steps. A load
 * cancels any earlier one, builds the contact list off the UI thread without the current user,
 * then replaces Contacts on the UI thread unless a newer load has superseded it. CalcCategory maps
 * the status and the viewed flag to a title and a category, and a category change makes the owning
 * view refresh. Dispose unsubscribes and cancels the pending load.
 */
namespace Dalsavik.Presentation.Data.ConferenceHistory
{
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using System.Threading;
  using System.Threading.Tasks;

  using GalaSoft.MvvmLight.Messaging;
  using GalaSoft.MvvmLight.Command;
  using GalaSoft.MvvmLight.Threading;

  using Dalsavik.IM.Model;
  using Dalsavik.IM.Model.Domain;
  using Dalsavik.IM.Model.Domain.Conferences;
  using Dalsavik.IM.Model.Exceptions;
  using Dalsavik.Presentation.Enums;
  using Dalsavik.Presentation.Messages;
  using Dalsavik.Presentation.Tools;
  using Dalsavik.Presentation.ViewModel;
  using Dalsavik.IM.Model.Domain.Activities;
  using Dalsavik.IM.Model.Results;
  using Dalsavik.IM.Model.Notifications;
  using Dalsavik.Tools.Threading;

  public class UIEndedConferenceHistory : UIBaseContactsActivity, IUIConferenceHistoryActivity
  {
    private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UIEndedConferenceHistory));

    public const string ConferenceTitlePropertyName = "ConferenceTitle";
    public const string KindPropertyName = "Kind";
    public const string CategoryPropertyName = "Category";

    private IEndedConferenceHistory m_conferenceActivity = null;

    private ActivitiesViewModel m_ActivitiesManager = null;
    /// <summary>
    /// This token source and this task always belong to the most recent load. Starting a new load
    /// cancels the old token before replacing it.
    /// </summary>
    private CancellationTokenSource m_token;
    private Task m_loadingTask;
    private CustomDispatcher loadDispatcher;

    private ContactManager m_ContactManager;

    public override string InternalKey {
      get { return m_conferenceActivity.ActivityKey as string; }
    }

    /// <summary>
    /// Starts as Ended, so the first CalcCategory run calls RefreshView only if it picks a
    /// different group.
    /// </summary>
    private CustomGroup m_Category = ConferenceHistoryCategory.Ended;

    internal UIEndedConferenceHistory(IEndedConferenceHistory source, ActivitiesViewModel owner)
    {
      m_myID = ViewModelLocator.Instance.Profile.UserID;
      m_ContactManager = ViewModelLocator.Instance.ContactManager;

      m_ActivitiesManager = owner;

      m_conferenceActivity = source;

      Date = m_conferenceActivity.Date;
      ConferenceInfos = new UIConferenceInfo(m_conferenceActivity.ConferenceInfos);

      // Writing the field directly bypasses the Kind setter, so no notification is raised and
      // CalcCategory does not run here. The category is first computed inside LoadContactsTask.
      m_Kind = m_conferenceActivity.Status.ToInternal();

      loadDispatcher = ViewModelLocator.Instance.ImageLoader.LoadDispatcher;

      // The handler is attached before the first load, so a reload that arrives during
      // construction restarts loading with the fresh data.
      m_conferenceActivity.OnReloadActivity += new EventHandler<NotificationEventArgs<ReloadNotification>>(m_conferenceActivity_OnReloadActivity);
      LoadContacts();
    }

    private void m_conferenceActivity_OnReloadActivity(object sender, NotificationEventArgs<ReloadNotification> e) 
    {
      Date = m_conferenceActivity.Date;
      ConferenceInfos = new UIConferenceInfo(m_conferenceActivity.ConferenceInfos);
      // The Kind setter recomputes the category only when the status actually changes.
      // CalcCategory also runs again in the load that follows.
      Kind = m_conferenceActivity.Status.ToInternal();

      // Each reload cancels the previous load and starts another with a new token.
      LoadContacts();
    }


    #region IContactListItem

    public override void Dispose()
    {
      // A newly constructed delegate removes the earlier one because delegates compare equal by
      // target and method.
      m_conferenceActivity.OnReloadActivity -= new EventHandler<NotificationEventArgs<ReloadNotification>>(m_conferenceActivity_OnReloadActivity);

      if (null != m_token) {
        // Cancelling makes any UI callback that is already queued return early instead of
        // overwriting Contacts.
        m_token.Cancel();
      }
      if (null != m_loadingTask) {
        m_loadingTask.TryDispose(true);
      }
      base.Dispose();
    }

    public override string ConferenceTitle {
      get { return m_ConferenceTitle; }
      protected set {
        if (m_ConferenceTitle == value)
          return;
        m_ConferenceTitle = value;
        RaisePropertyChanged(ConferenceTitlePropertyName);
      }
    }
    private string m_ConferenceTitle;

    private void LoadContacts()
    {
      if (null != m_token) {
        m_token.Cancel();
      }
      m_token = new CancellationTokenSource();
      var token = m_token.Token;
      // The token is also passed to StartNew, so a load cancelled before its task is scheduled
      // never runs.
      m_loadingTask = Task.Factory.StartNew(() => LoadContactsTask(token), token);
    }

    private void LoadContactsTask(CancellationToken token)
    {
      // This runs on the background task, so the ConferenceTitle and Category setters, and any
      // RefreshView call, execute off the UI thread.
      CalcCategory();

      try
      {
        List<UIBaseContact> lst = new List<UIBaseContact>();

        if (m_conferenceActivity.Contacts.Any())
        {
          foreach (IBaseProfile item in m_conferenceActivity.Contacts)
          {
            // The token is checked per contact, so an abandoned load stops without touching
            // Contacts.
            if (token.IsCancellationRequested)
            {
              return;
            }

            // The current user is left out. For example, with three profiles of which one is the
            // user, two contacts are kept.
            if (m_myID != item.UserId)
            {
              UIBaseContact uiContact = m_ContactManager.GetOrCreateContact(item as IBaseProfile);

              lst.Add(uiContact);
            }
          }

          // The list is built on the worker thread, but Contacts is changed only on the UI thread.
          // The token is checked again because a newer load may start between posting this
          // callback and running it.
          DispatcherHelper.CheckBeginInvokeOnUI(() =>
          {
            if (token.IsCancellationRequested) {
              return;
            }
            Contacts.Clear();
            using (var lc = Contacts.DelayNotifications())
            {
              foreach (UIBaseContact contact in lst)
              {
                lc.Add(contact);
              }
            }
            GenerateOwnerLabel();
          });
        }
        else
        {
          // With no contacts, Contacts is cleared on the UI thread and the label is built from
          // the empty list.
          DispatcherHelper.CheckBeginInvokeOnUI(() =>
          {
            if (token.IsCancellationRequested) {
              return;
            }
            Contacts.Clear();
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

    private void AddContact(UIBaseContact c)
    {
      lock(this) {
        UIDispatcherHelper.CheckInvokeOnUI(() => {
          if(!this.Contacts.Contains(c))
            this.Contacts.Add(c);
        });
      }
    }

    #region IContactListItemComparer

    /// <summary>
    /// The ticks are negated, so a later date gives a smaller value. For example, 100 ticks gives
    /// -100 and 200 ticks gives -200.
    /// </summary>
    public override long TimeStamp {
      get { return -Date.Ticks; }
    }

    #endregion
    #endregion

    #region IConferenceHistoryActivity

    #region Kind

    public EndedConferenceStatus Kind {
      get { return m_Kind; }
      internal set {
        if (m_Kind == value)
          return;

        m_Kind = value;
        CalcCategory();
        RaisePropertyChanged(KindPropertyName);
      }
    } private EndedConferenceStatus m_Kind;

    private void CalcCategory()
    {
      // A missed conference stays in the Missed group until it is viewed, then moves to Ended.
      // Attended and cancelled conferences always go to Ended. Any other status leaves the title
      // and category unchanged.
      if (Kind == EndedConferenceStatus.Missed && !Viewed) {
        ConferenceTitle = "Missed Conference Details";
        Category = ConferenceHistoryCategory.Missed;
      } else if (Kind == EndedConferenceStatus.Missed) {
        ConferenceTitle = "Missed Conference Details";
        Category = ConferenceHistoryCategory.Ended;
      } else if (Kind == EndedConferenceStatus.Attended) {
        ConferenceTitle = "Attended Conference Details";
        Category = ConferenceHistoryCategory.Ended;
      } else if (Kind == EndedConferenceStatus.Cancelled) {
        ConferenceTitle = "Cancelled Conference Details";
        Category = ConferenceHistoryCategory.Ended;
      }
    }

    public override RelayCommand JoinCommand {
      get {
        // The action sends Calling and Creating, then asks the record to recreate the conference.
        // If reading the result or setting the current conference throws, exec stays true and the
        // finally block sends CoreState.OnLine to leave the creating state.
        return m_JoinCommand ?? (m_JoinCommand = new RelayCommand(
          () => {
            ConferenceEventMessage.Send(null, ConferenceEvent.Calling);
            ConferenceStateMessage.Send(null, ConferenceState.Creating);
            m_conferenceActivity.ReCreate(res => {
              bool exec = true;
              try {
                IConference conf = res.Result.Conference;
                ViewModelLocator.Instance.Conferences.SetCurentConference(conf);

                exec = false;
              } catch (IMException ex) {
                _log.Info("RecreateCommand failed", ex);
              } catch (Exception e) {
                _log.Error("RecreateCommand failed", e);
              } finally {
                if (exec) {
                  CoreStateMessage.Send(CoreState.OnLine);
                }
              }
            });
          }
        ));
      }
    }

    private RelayCommand m_JoinCommand;
    #endregion
    /// <summary>
    /// The ended entry is always joinable, and JoinCommand has no CanExecute predicate.
    /// </summary>
    public override bool IsJoinable {
      get { return true; }
    }

    public override bool IsActive {
      get { return false; }
      protected set { }
    }

    protected override void refreshAfterViewed()
    {
      // Recomputing after the entry is viewed moves a missed conference from Missed to Ended.
      CalcCategory();
    }

    public override CustomGroup Category {
      get { return m_Category; }
      // The category is compared by reference. RefreshView runs before the property notification,
      // so the owner regroups on every real change.
      protected set {
        if (m_Category == value)
          return;
        m_Category = value;
        m_ActivitiesManager.RefreshView();
        RaisePropertyChanged(CategoryPropertyName);
      }
    }

    #endregion
  }
}
