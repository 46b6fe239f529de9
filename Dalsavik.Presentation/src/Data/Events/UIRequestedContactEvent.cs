using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.Events
{
    public class UIRequestedContactEvent : ObservableObject, IUIEvent
    {
        public enum EventStateRequestContact
        {
            pending,
            canceled,
            accepted
        }

        /// <summary>
        /// The name of the <see cref="Id" /> property.
        /// </summary>
        public Guid Id 
        { 
            get{return m_ContactEvent.Key;} 
        }

        private EventsViewModel m_owner;

        private IRequestedInAppContactEvent m_ContactEvent;

        /// <summary>
        /// The name of the <see cref="State" /> property.
        /// </summary>
        public const string StatePropertyName = "State";

        EventStateRequestContact m_state;

        /// <summary>
        /// Get or set the state of the current invitation
        /// </summary>
        public EventStateRequestContact State
        {
            get
            {
                return m_state;
            }

            set
            {
                if (m_state == value)
                {
                    return;
                }
                m_state = value;
                // CanCancel and the command's CanExecute both follow the pending state; both are
                // updated here so bound buttons refresh together.
                CanCancel = m_state == EventStateRequestContact.pending;
                RaisePropertyChanged(StatePropertyName);
                CancelInvitationCommand.RaiseCanExecuteChanged();
            }
        }

        #region Contact

        /// <summary>
        /// The name of the <see cref="Contact" /> property.
        /// </summary>
        public const string ContactPropertyName = "Contact";

        UIBaseContact m_Contact;

        /// <summary>
        /// Model du joiner correspondant
        /// </summary>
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
                // SortString is derived from Contact, so it is raised here to keep sorted views in
                // order.
                RaisePropertyChanged("SortString");
            }
        }

        public string SortString
        {
            get { return m_Contact != null ? m_Contact.NickName : null; }
        }
        #endregion

        /// <summary>
        /// The name of the <see cref="CanCancel" /> property.
        /// </summary>
        public const string CanCancelPropertyName = "CanCancel";

        bool m_CanCancel = true;

        /// <summary>
        /// Test if the current invitation can be canceled
        /// </summary>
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

        /// <summary>
        /// Date à laquelle est survenue l'information
        /// </summary>
        private DateTime m_Date;

        /// <summary>
        /// Date à laquelle est survenue l'information
        /// </summary>
        public DateTime Date
        {
            get
            {
                return m_Date;
            }

            internal set
            {
                m_Date = value;
            }
        }

        /// <summary>
        /// Get if this Activity is a deprecated one : in this case it will be removed from the list
        /// </summary>
        public bool Deprecated { get { return State == EventStateRequestContact.canceled; } }

        private RelayCommand m_CancelInvitationCommand;
        /// <summary>
        /// Fully refuse the request
        /// </summary>        
        public RelayCommand CancelInvitationCommand
        {
            get
            {
                return m_CancelInvitationCommand ?? (m_CancelInvitationCommand = new RelayCommand(
                    () =>
                    {
                        // State becomes canceled before the server call, so the command disables
                        // at once and cannot be sent twice. Removal from the owner only happens in
                        // the callback.
                        State = EventStateRequestContact.canceled;
                        ((IRequestedInvitationEvent)m_ContactEvent).Cancel((ExecutionCallback res) => { m_owner.RemoveEvent(this); });

                    }, () => State == EventStateRequestContact.pending   // Conditionally enabled / disabled
                                    )

                         );
            }
        }

        public bool IsActive
        {
            get { return false; }
        }

        /// <summary>
        /// The name of the <see cref="Viewed" /> property.
        /// </summary>
        public const string ViewedPropertyName = "Viewed";

        // Internal value
        bool m_Viewed = false;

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
            }
        }

        /// <summary>
        /// Create a new UIRequestedContactEvent
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="owner"></param>
        internal UIRequestedContactEvent(IRequestedInAppContactEvent evt, EventsViewModel owner)
        {
            m_owner = owner;
            m_ContactEvent = evt;
            m_ContactEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
            Date = evt.Date;
            // The backing field is written directly, so no change notification fires and CanCancel
            // keeps its initial true.
            this.m_state = EventStateRequestContact.pending;
            // A separate contact instance is built from the event profile, rather than one
            // obtained from the shared contact manager.
            this.Contact = new UIBaseContact(evt.Profile.UserId);
            this.Contact.SetProfile(evt.Profile);
        }

        #region Destructor
        /// <summary>
        /// Cleanning.
        /// </summary>
        public void Dispose()
        {
            m_ContactEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
            m_owner = null;
            m_ContactEvent = null;
        }
        #endregion

        #region Listener & Property Changed

        /// <summary>
        /// Internal method :  Listener on the contact event status.
        /// Respond to a declined invitation.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event status updated</param>       
        void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
        {
            switch (e.Notification.NewType)
            {
                case ContactEventType.Accepted:
                    State = EventStateRequestContact.accepted;
                    break;

                case ContactEventType.Requested:
                    State = EventStateRequestContact.pending;
                    break;
            }
        }

        #endregion

        #region FilterCode

        /// <summary>
        /// Test if the current model match with the filter
        /// </summary>
        /// <param name="filter">Filter to use</param>
        /// <returns></returns>
        public bool IsFilterAccepted(string filter)
        {
            // filter must already be lower-case to match, and a contact with a null NickName makes
            // this throw.
            if (Contact != null && Contact.NickName.ToLower().Contains(filter))
            {
                return true;
            }
            return false;
        }
        #endregion


        public CustomGroup Category
        {
            get { return EventCategory.Sent; }
        }



    }
}
