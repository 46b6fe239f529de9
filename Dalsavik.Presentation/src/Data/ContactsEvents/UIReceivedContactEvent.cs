using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using System;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.ContactsEvents
{
    /// <summary>
    /// View model for a contact invitation received in the app; it mirrors the engine event's type
    /// as a State and offers accept and decline while the invitation is pending.
    /// </summary>
    public class UIReceivedContactEvent : ObservableObject, IUIContactsEvent, IContactListItemComparer
    {
        /// <summary>
        /// The <see cref="Contact" /> property's name.
        /// </summary>
        public const string ContactPropertyName = "Contact";

        private IReceivedInAppContactEvent m_ContactEvent;
        private ContactsEventsViewModel m_owner;

        private UIBaseContact m_Contact;
        private DateTime m_Date;
        private RelayCommand m_AcceptCommand;
        private RelayCommand m_DeclineCommand;
        private ContactStatusEvent m_State = ContactStatusEvent.Accepted;
        private bool m_BtnEnaled = true;
        private bool m_Viewed;

        /// <summary>
        /// The <see cref="State" /> property's name.
        /// </summary>
        public const string StatePropertyName = "State";

        /// <summary>
        /// The <see cref="Viewed" /> property's name.
        /// </summary>
        public const string ViewedPropertyName = "Viewed";

        private UsersGroup m_Group;

        internal UIReceivedContactEvent(IReceivedInAppContactEvent evt, ContactsEventsViewModel owner)
        {
            m_owner = owner;
            m_ContactEvent = evt;

            // The handler is detached in Dispose; an instance that is never disposed stays
            // reachable from the engine event.
            m_ContactEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
            Date = evt.Date;
            ContactId = evt.Profile.UserId;
            // Any other initial type leaves State at its Accepted default, which makes the entry
            // deprecated and its buttons disabled.
            if (evt.Type == ContactEventType.CONTACT_ACCEPTED)
            {
                State = ContactStatusEvent.Accepted;
            }
            else if (evt.Type == ContactEventType.CONTACT_INVITED)
            {
                State = ContactStatusEvent.Invited;
            }
            Contact = new UIBaseContact(evt.Profile.UserId);
            Contact.SetProfile(evt.Profile);
        }

        public Guid Id
        {
            get
            {
                return m_ContactEvent.Key;
            }
        }

        public void Dispose()
        {
            m_ContactEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
            m_owner = null;
            m_ContactEvent = null;
        }

        /// <summary>
        /// Only invited, accepted and refused map to a state; every other type leaves State
        /// unchanged.
        /// </summary>
        private void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
        {
            switch (e.Notification.NewType)
            {
                case ContactEventType.CONTACT_INVITED:
                    State = ContactStatusEvent.Invited;
                    break;
                case ContactEventType.CONTACT_ACCEPTED:
                    State = ContactStatusEvent.Accepted;
                    break;
                case ContactEventType.CONTACT_REFUSED:
                    State = ContactStatusEvent.Declined;
                    break;
                default:
                    break;
            }
        }

        private void m_ContactEvent_OnAccepted(object sender, EventArgs e)
        {
            State = ContactStatusEvent.Accepted;
        }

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
                RaisePropertyChanged("SortString");
            }
        }

        public CustomGroup Category
        {
            get
            {
                return EventCategory.Recived;
            }
        }

        public string SortString
        {
            get
            {
                if (m_Contact!=null)
                {
                    return m_Contact.NickName;
                }

                return null;
            }
        }

        /// <summary>
        /// An entry stops being current once it leaves the Invited state, whether by acceptance or
        /// refusal.
        /// </summary>
        public bool Deprecated
        {
            get
            {
                return State != ContactStatusEvent.Invited;
            }
        }

        public DateTime Date
        {
            get
            {
                return m_Date;
            }

            internal set
            {
                m_Date = value;
                // Period is recomputed from every new date, so the two never disagree.
                Period = ActivityPeriodGenerator.From(value);
            }
        }

        Guid ContactId { get; set; }

        public ActivityPeriod Period
        {
            get;
            internal set;
        }

        public ContactStatusEvent State
        {
            get
            {
                return m_State;
            }

            // Setting the same value returns early, so the contact list refresh and the command
            // notifications only happen on a real change.
            set
            {
                if (m_State == value)
                {
                    return;
                }

                m_State = value;
                // The contact list is refreshed before the notification is raised, so it is
                // rebuilt even when no binding listens.
                ViewModelLocator.Instance.Contacts.RefreshContentList();
                RaisePropertyChanged(StatePropertyName);
                DeclineCommand.RaiseCanExecuteChanged();
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The state moves to Accepted before the server answers, so the UI responds at once; a
        /// failed call puts it back to Invited.
        /// </summary>
        internal void Accept()
        {
            // BtnEnaled is set back to true when an accept is rolled back to Invited, so both
            // buttons are available again.
            BtnEnaled = false;
            State = ContactStatusEvent.Accepted;
            m_ContactEvent.Accept((res) =>
            {
                try
                {
                    ViewModelLocator.Instance.ContactManager.AddKnowContact(res.Result.Contact);
                }
                catch (IMException ex)
                {
                    _log.Info("AcceptCommand failed", ex);
                    // The callback may run off the UI thread, so the rollback is dispatched to the
                    // dispatcher.
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        State = ContactStatusEvent.Invited;
                        BtnEnaled = true;
                    });
                }
                catch (Exception ex)
                {
                    _log.Error("AcceptCommand failed", ex);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        State = ContactStatusEvent.Invited;
                        BtnEnaled = true;
                    });
                }
            });
        }

        public RelayCommand AcceptCommand
        {
            get
            {
                return m_AcceptCommand
                    ?? (m_AcceptCommand = new RelayCommand(Accept, () => BtnEnaled));
            }
        }

        /// <summary>
        /// Declined is shown before the server answers; the entry is removed only when the result
        /// reports success, and a failed call leaves it in Declined.
        /// </summary>
        internal void Decline()
        {
            BtnEnaled = false;
            State = ContactStatusEvent.Declined;
            m_ContactEvent.Decline((res) =>
            {
                try
                {
                    if (res.Success)
                        m_owner.RemoveEvent(this);
                }
                catch (IMException ex)
                {
                    _log.Info("DeclineCommand failed", ex);
                }
                catch (Exception ex)
                {
                    _log.Error("DeclineCommand failed", ex);
                }
            });
        }

        public RelayCommand DeclineCommand
        {
            get
            {
                return m_DeclineCommand
                    ?? (m_DeclineCommand = new RelayCommand(Decline, () => BtnEnaled));
            }
        }

        /// <summary>
        /// A button is enabled only while the invitation is pending and no accept or decline has
        /// started.
        /// </summary>
        public bool BtnEnaled
        {
            get
            {
                return State == ContactStatusEvent.Invited && m_BtnEnaled;
            }

            set
            {
                m_BtnEnaled = value;
                DeclineCommand.RaiseCanExecuteChanged();
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsActive
        {
            get
            {
                return m_State == ContactStatusEvent.Invited;
            }
        }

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

        public bool IsFilterAccepted(string filter)
        {
            // The nickname is lowercased but the filter is not, so an upper-case filter never
            // matches; a null nickname never matches.
            if (Contact != null && Contact.NickName != null && Contact.NickName.ToLower().Contains(filter))
            {
                return true;
            }

            return false;
        }

        public int Priority
        {
            get { return 0; }
        }

        public int Level
        {
            get { return 1; }
        }

        public UsersGroup Group
        {
            get
            {
                // The group is fetched on first use and cached for the lifetime of the entry.
                if (m_Group == null)
                {
                    m_Group = ViewModelLocator.Instance.Groups.RecivedGroup;
                }
                return m_Group;
            }
        }

        public string LabelKey
        {
            get
            {
                return SortString;
            }
        }

        private static log4net.ILog _log =
            log4net.LogManager.GetLogger(typeof(UIReceivedContactEvent));

    }

    static class UIContactsEventsFactory
    {

        /// <summary>
        /// Returns null for an event of any other type, so callers must check the result.
        /// </summary>
        internal static IUIContactsEvent CreateFrom(IEvent evt, ContactsEventsViewModel owner)
        {
            IUIContactsEvent uiEvt = null;

            if (evt is IReceivedInAppContactEvent)
            {
                uiEvt = new UIReceivedContactEvent(evt as IReceivedInAppContactEvent, owner);
            }
            else if (evt is IRequestedInAppContactEvent)
            {
                uiEvt =
                    new UIRequestedContactEvent(evt as IRequestedInAppContactEvent, owner);
            }
            else if (evt is IRequestedByMailContactEvent)
            {
                uiEvt = new UIRequestedByMailContactEvent(evt as IRequestedByMailContactEvent,
                    owner);
            }
            else if (evt is IRequestedExternalEvent)
            {
                uiEvt = new UIRequestedExternalEvent(evt as IRequestedExternalEvent, owner);
            }

            return uiEvt;
        }

    }
}
