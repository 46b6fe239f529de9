using System;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using GalaSoft.MvvmLight;

namespace Dalsavik.Presentation.Data.ContactsEvents
{
  /// <summary>
  /// View-side wrapper for a sent in-app contact invitation; it shows the invited contact's profile
  /// and can be cancelled while pending.
  /// </summary>
  public class UIRequestedContactEvent : ObservableObject, IUIContactsEvent, IDisposable
  {
    #region enum
    public enum EventStateRequestContact
    {
      pending,
      canceled,
      accepted,
    }
    #endregion

    #region Fields
    private Dalsavik.Presentation.ViewModel.ContactsEventsViewModel m_owner;
    private IRequestedInAppContactEvent m_ContactEvent = null;
    private EventStateRequestContact m_state;
    #endregion

    #region Constrcutors
    internal UIRequestedContactEvent(IRequestedInAppContactEvent evt,
      Dalsavik.Presentation.ViewModel.ContactsEventsViewModel owner)
    {
      m_owner = owner;
      this.m_ContactEvent = evt;
      // Subscribed here and removed in Dispose; an instance that is never disposed stays reachable
      // from the model event.
      m_ContactEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
      this.Date = evt.Date;
      this.m_state = EventStateRequestContact.pending;
      // Builds a contact just for display from the event's profile instead of looking one up, so
      // evt.Profile must not be null.
      this.Contact = new UIBaseContact(evt.Profile.UserId);
      this.Contact.SetProfile(evt.Profile);
    }
    #endregion

    #region Public Members

    public Guid Id
    {
      get
      {
        return m_ContactEvent.Key;
      }
    }


    #endregion

    #region Interface IDisposable
    /// <summary>
    /// Unhooks the handler first, because m_ContactEvent is null afterwards; a second call would
    /// throw NullReferenceException.
    /// </summary>
    public void Dispose()
    {
      m_ContactEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
      m_owner = null;
      this.m_ContactEvent = null;
    }
    #endregion

    #region Watchers
    /// <summary>
    /// Only Accepted and Pending are mapped; other types leave State unchanged.
    /// </summary>
    private void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
    {
      switch (e.Notification.NewType)
      {
        case Dalsavik.IM.Model.Domain.ContactEventType.Accepted:
          State = EventStateRequestContact.accepted;
          break;
        case Dalsavik.IM.Model.Domain.ContactEventType.Pending:
          State = EventStateRequestContact.pending;
          break;
        default:
          break;
      }
    }
    #endregion

    #region Notified Properties

    public const string StatePropertyName = "State";
    public EventStateRequestContact State
    {
      get
      {
        return this.m_state;
      }
      set
      {
        if (this.m_state == value)
        {
          return;
        }

        this.m_state = value;

        // CanCancel is derived from State and kept in step with it for bindings.
        CanCancel = (this.m_state == EventStateRequestContact.pending);

        RaisePropertyChanged(StatePropertyName);
        // CanExecute reads State, so it is raised again after every change of state.
        this.CancelInvitationCommand.RaiseCanExecuteChanged();
      }
    }

    public const string ContactPropertyName = "Contact";
    private UIBaseContact m_Contact = null;
    public UIBaseContact Contact
    {
      get
      {
        return m_Contact;
      }

      set
      {
        if (m_Contact == value)
        {
          return;
        }

        m_Contact = value;
        RaisePropertyChanged(ContactPropertyName);
        // SortString is derived from Contact, so it is raised together with Contact.
        RaisePropertyChanged("SortString");
      }
    }

    public string SortString
    {
      get { return Contact != null ? Contact.NickName : null; }
    }

    public const string CanCancelPropertyName = "CanCancel";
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

    DateTime m_Date;
    public DateTime Date
    {
      get { return m_Date; }
      internal set { m_Date = value; }
    }

    public bool Deprecated
    {
      get { return State == EventStateRequestContact.canceled; }
    }

    private RelayCommand m_CancelInvitationCommand = null;
    public RelayCommand CancelInvitationCommand
    {
      get
      {
        // State is set to canceled before the server call, which disables the command and stops a
        // second cancel.
        return m_CancelInvitationCommand ?? (m_CancelInvitationCommand = new RelayCommand(() =>
        {
          State = EventStateRequestContact.canceled;
          m_ContactEvent.Cancel((res) =>
          {
            // Removal does not depend on res, so the entry leaves the list whatever the outcome.
            m_owner.RemoveEvent(this);
          });
        },
                                                                            () => State == EventStateRequestContact.pending)); ;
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
    /// The filter must already be in lower case; a Contact with a null NickName never matches.
    /// </summary>
    public bool IsFilterAccepted(string filter)
    {
      if (Contact != null && Contact.NickName != null && Contact.NickName.ToLower().Contains(filter)) return true;

      return false;
    }

    public CustomGroup Category
    {
      get { return EventCategory.Sent; }
    }
  }
}
