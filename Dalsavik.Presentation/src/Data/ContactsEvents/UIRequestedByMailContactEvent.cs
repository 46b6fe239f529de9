using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.IM.Engine.DataStore;
using Dalsavik.IM.Model.Domain;

namespace Dalsavik.Presentation.Data.ContactsEvents
{
    /// <summary>
    /// View model for an invitation sent by e-mail; it can be cancelled or resent, and the engine
    /// reports acceptance.
    /// </summary>
    public class UIRequestedByMailContactEvent : ObservableObject, IUIContactsEvent
    {
        public enum EventStateRequestMail : int
        {
            pending = 0,
            canceled = 1,
            resent = 2,
            accepted = 3
        }

        private ContactsEventsViewModel m_owner;
        private IRequestedByMailContactEvent m_EmailEvent;
        private EventStateRequestMail m_state = EventStateRequestMail.pending;
        private bool m_CanResend;
        private RelayCommand m_CancelInvitationCommand;
        private RelayCommand m_ResendInvitationCommand;
        private DateTime m_Date;
        private bool m_Viewed;

        /// <summary>
        /// The <see cref="State" /> property's name.
        /// </summary>
        public const string StatePropertyName = "State";

        /// <summary>
        /// The <see cref="CanCancel" /> property's name.
        /// </summary>
        public const string CanCancelPropertyName = "CanCancel";

        /// <summary>
        /// The <see cref="CanResend" /> property's name.
        /// </summary>
        public const string CanResendPropertyName = "CanResend";

        /// <summary>
        /// The <see cref="Viewed" /> property's name.
        /// </summary>
        public const string ViewedPropertyName = "Viewed";


        public UIRequestedByMailContactEvent(IRequestedByMailContactEvent evt, ContactsEventsViewModel owner)
        {
            m_owner = owner;
            m_EmailEvent = evt;

            m_EmailEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
            Date = evt.Date;
            Email = evt.Mail;
            CanResend = evt.CanReSend;
            // Set on the field to skip the State setter, so CanCancel keeps its true default and
            // no notification is raised during construction.
            m_state = EventStateRequestMail.pending;

        }

        public Guid Id
        {
            get
            {
                return m_EmailEvent.Key;
            }
        }

        /// <summary>
        /// Only unhooks the engine event; the owner and the event reference are kept.
        /// </summary>
        public void Dispose()
        {
            m_EmailEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
        }

        private void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
        {
            switch (e.Notification.NewType)
            {
                // Only acceptance is mirrored; other types leave the state unchanged.
                case ContactEventType.CONTACT_ACCEPTED:
                    State = EventStateRequestMail.accepted;
                    break;
                default:
                    break;
            }
        }

        public EventStateRequestMail State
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
                // Cancelling is allowed only while the invitation is pending or has been resent.
                CanCancel = m_state == EventStateRequestMail.pending
                    || m_state == EventStateRequestMail.resent;
                RaisePropertyChanged(StatePropertyName);
                // The commands are re-evaluated on every state change.
                CancelInvitationCommand.RaiseCanExecuteChanged();
                ResendInvitationCommand.RaiseCanExecuteChanged();
            }
        }

        private bool m_CanCancel= true;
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

        public bool CanResend
        {
            get
            {
                return m_CanResend;
            }

            set
            {
                if (m_CanResend == value)
                {
                    return;
                }

                m_CanResend = value;
                RaisePropertyChanged(CanResendPropertyName);
            }
        }

        public string Email
        {
            get;
            private set;
        }

        public RelayCommand CancelInvitationCommand
        {
            get
            {
                return m_CancelInvitationCommand
                    ?? (m_CancelInvitationCommand = new RelayCommand(
                                          () =>
                                          {
                                              // Canceled is shown at once; the entry is removed
                                              // when the callback runs, whatever the result.
                                              State = EventStateRequestMail.canceled;
                                              m_EmailEvent.Cancel((res) =>
                                              {
                                                  m_owner.RemoveEvent(this);
                                              });
                                          },
                                          () => CanCancel));
            }
        }

        public RelayCommand ResendInvitationCommand
        {
            get
            {
                return m_ResendInvitationCommand
                    ?? (m_ResendInvitationCommand = new RelayCommand(
                                          () =>
                                          {
                                              // Resending is allowed once; CanResend turns false
                                              // before the call and is not set back.
                                              State = EventStateRequestMail.resent;
                                              CanResend = false;
                                              m_EmailEvent.ReSend((res) =>
                                              {

                                              });
                                          },
                                          () => CanResend && CanCancel));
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
            }
        }


        public bool Deprecated
        {
            get
            {
                return State == EventStateRequestMail.canceled;
            }
        }

        public CustomGroup Category
        {
            get
            {
                return EventCategory.Sent;
            }
        }

        public string SortString
        {
            get
            {
                return Email;
            }
        }

        /// <summary>
        /// Sent e-mail invitations never count as active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return false;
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
            // The e-mail is lowercased but the filter is not, so a filter must be lowercase to
            // match.
            if (Email != null && Email.ToLower().Contains(filter))
            {
                return true;
            }

            return false;
        }

    }
}
