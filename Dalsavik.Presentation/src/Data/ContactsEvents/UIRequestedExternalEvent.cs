/*
 * Wraps a domain requested-external event as a list item for a contacts events view model,
 * tracking a pending, canceled or accepted state. The constructor copies the date and name,
 * subscribes to the domain event's type updates and keeps only those requests that differ from the
 * name. Type updates move State between pending and accepted, while the cancel command sets
 * canceled, asks the domain event to cancel and then has the owner remove this item. Dispose
 * detaches the handler and clears both references.
 */
using System;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;

namespace Dalsavik.Presentation.Data.ContactsEvents
{
  public class UIRequestedExternalEvent : ObservableObject, IUIContactsEvent, IDisposable
  {
    #region enum
    /// <summary>
    /// Starts as pending; type notifications set accepted or pending, and only the cancel command
    /// sets canceled.
    /// </summary>
    public enum EventStateRequestExternal
    {
      pending,
      canceled,
      accepted,
    }
    #endregion

    #region Fields
    private Dalsavik.Presentation.ViewModel.ContactsEventsViewModel m_owner;
    private Dalsavik.IM.Model.Domain.IRequestedExternalEvent m_ExternalEvent = null;
    private EventStateRequestExternal m_state;
    #endregion

    #region Constructors
    /// <summary>
    /// evt and evt.Name must be non-null, since the constructor subscribes to evt and lower-cases
    /// Name. m_state is assigned directly rather than through State, so CanCancel keeps its initial
    /// true and no notification fires.
    /// </summary>
    internal UIRequestedExternalEvent(IRequestedExternalEvent evt,
      Dalsavik.Presentation.ViewModel.ContactsEventsViewModel owner)
    {
      m_owner = owner;
      this.m_ExternalEvent = evt;
      m_ExternalEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
      this.Date = evt.Date;
      this.Name = evt.Name;
      this.m_state = EventStateRequestExternal.pending;

      this.Requests = new ObservableCollection<string>();
      string lowername = Name.ToLower();
      // Requests equal to the name, ignoring case, are dropped: with Name "Ann" and requests
      // {"ann", "Bob"}, Requests ends as {"Bob"}.
      foreach (string req in evt.Requests)
      {
        if (lowername != req.ToLower())
          Requests.Add(req);
      }
    }
    #endregion

    #region Public Members

    /// <summary>
    /// Read from the domain event's Key on every access, so it goes through m_ExternalEvent.
    /// </summary>
    public Guid Id
    {
      get
      {
        return m_ExternalEvent.Key;
      }
    }

    public ObservableCollection<string> Requests { get; private set; }

    #endregion

    #region Interface IDisposable
    public void Dispose()
    {
      m_ExternalEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
      m_owner = null;
      this.m_ExternalEvent = null;
    }
    #endregion

    #region Watchers
    /// <summary>
    /// Only Accepted and Pending are mapped; any other type leaves State unchanged.
    /// </summary>
    private void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
    {
      switch (e.Notification.NewType)
      {
        case Dalsavik.IM.Model.Domain.ContactEventType.Accepted:
          State = EventStateRequestExternal.accepted;
          break;
        case Dalsavik.IM.Model.Domain.ContactEventType.Pending:
          State = EventStateRequestExternal.pending;
          break;
        default:
          break;
      }
    }
    #endregion

    #region Notified Properties

    public const string StatePropertyName = "State";
    public EventStateRequestExternal State
    {
      get
      {
        return this.m_state;
      }
      set
      {
        // Setting the same state returns early, so neither CanCancel nor the command's CanExecute
        // is re-evaluated.
        if (this.m_state == value)
        {
          return;
        }

        this.m_state = value;

        // CanCancel is updated before State is notified, so listeners reacting to State already
        // see the matching CanCancel.
        CanCancel = (this.m_state == EventStateRequestExternal.pending);

        RaisePropertyChanged(StatePropertyName);
        this.CancelInvitationCommand.RaiseCanExecuteChanged();
      }
    }

    public const string CanCancelPropertyName = "CanCancel";
    /// <summary>
    /// Starts true to match the initial pending state.
    /// </summary>
    private bool m_CanCancel = true;
    public bool CanCancel
    {
      get
      {
        return m_CanCancel;
      }
      private set
      {
        if (m_CanCancel == value)
        {
          return;
        }

        m_CanCancel = value;
        RaisePropertyChanged(CanCancelPropertyName);
      }
    }

    public const string NamePropertyName = "Name";
    private string m_Name = null;
    public string Name
    {
      get
      {
        return m_Name;
      }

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
    /// Returns the field directly, so no change notification is raised for it when Name changes.
    /// </summary>
    public string SortString
    {
      get { return m_Name; }
    }

    DateTime m_Date;
    public DateTime Date
    {
      get { return m_Date; }
      internal set { m_Date = value; }
    }

    /// <summary>
    /// Computed from State and never notified, so bindings will not refresh it on their own.
    /// </summary>
    public bool Deprecated
    {
      get { return State == EventStateRequestExternal.canceled; }
    }

    private RelayCommand m_CancelInvitationCommand = null;
    /// <summary>
    /// Built lazily on first access, which includes the RaiseCanExecuteChanged call in the State
    /// setter.
    /// </summary>
    public RelayCommand CancelInvitationCommand
    {
      get
      {
        return m_CancelInvitationCommand ?? (m_CancelInvitationCommand = new RelayCommand(() =>
        {
          // State is set to canceled before the domain call, so CanExecute turns false at once and
          // repeat executions are refused. The callback ignores its result and removes this item
          // either way.
          State = EventStateRequestExternal.canceled;
          m_ExternalEvent.Cancel((res) =>
          {
            m_owner.RemoveEvent(this);
          });
        },
                                                                            () => State == EventStateRequestExternal.pending)); ;
      }
    }

    public bool IsActive
    {
      get
      {
        return false;
      }
    }

    public const string ViewedPropertyName = "Viewed";
    private bool m_Viewed;
    public bool Viewed
    {
      get
      {
        return m_Viewed;
      }
      set
      {
        if (m_Viewed == value)
        {
          return;
        }
        m_Viewed = value;
        RaisePropertyChanged(ViewedPropertyName);
      }
    }


    #endregion

    /// <summary>
    /// Only Name is lower-cased, so filter must already be lower case: with Name "Anna", "an"
    /// matches but "An" does not. An empty filter matches any name.
    /// </summary>
    public bool IsFilterAccepted(string filter)
    {
      if (Name.ToLower().Contains(filter)) return true;

      return false;
    }

    public CustomGroup Category
    {
      get { return EventCategory.Sent; }
    }
  }
}
