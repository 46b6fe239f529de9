using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.Events
{
    /// <summary>
    /// View-model for an invitation sent by e-mail; it can be cancelled, or resent once when the
    /// domain event allows it.
    /// </summary>
    public class UIRequestedByMailContactEvent : ObservableObject, IUIEvent, IDisposable
    {
        #region EventStateRequestMail enum

        public enum EventStateRequestMail
        {
            pending,
            canceled,
            resent,
            accepted
        };

        #endregion


        #region consturctor

        public UIRequestedByMailContactEvent(IRequestedByMailContactEvent evt, EventsViewModel owner)
        {
            m_owner = owner;
            m_EmailEvent = evt;
            m_EmailEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
            Date = evt.Date;
            Email = evt.Mail;
            CanResend = evt.CanReSend;
            // Set last: before this, m_state has its default value pending, so this assignment
            // returns early and CanCancel keeps its initial true.
            State = EventStateRequestMail.pending;
        }

        public Guid Id { get { return m_EmailEvent.Key; } }

        public void Dispose()
        {
            this.m_EmailEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
        }

        /// <summary>
        /// Only Accepted is handled; other type updates are ignored.
        /// </summary>
        void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
        {
            switch (e.Notification.NewType)
            {
                case ContactEventType.Accepted:
                    State = EventStateRequestMail.accepted;
                    break;
            }
        }

        #endregion

        #region attibuts

        private EventsViewModel m_owner;
        private IRequestedByMailContactEvent m_EmailEvent;

        /// <summary>
        /// Sets and gets the State property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public const string StatePropertyName = "State";
        private EventStateRequestMail m_state;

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
                // Cancelling is allowed only while the invitation is still outstanding, whether
                // pending or resent.
                CanCancel = m_state == EventStateRequestMail.pending || m_state == EventStateRequestMail.resent;
                RaisePropertyChanged(StatePropertyName);
                // The State setter runs in the constructor, so it builds both commands the first
                // time the state changes.
                CancelInvitationCommand.RaiseCanExecuteChanged();
                ResendInvitationCommand.RaiseCanExecuteChanged();
            }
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

        public const string CanResendPropertyName = "CanResend";
        private bool m_CanResend;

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

        public String Email { get; private set; }

        private RelayCommand m_CancelInvitationCommand;

        public RelayCommand CancelInvitationCommand
        {
            get
            {
                return m_CancelInvitationCommand
                    ?? (m_CancelInvitationCommand = new RelayCommand(
                                          () =>
                                          {
                                              // The state is changed before the request and
                                              // removal does not depend on res, so the item leaves
                                              // the list whatever the outcome.
                                              State = EventStateRequestMail.canceled;
                                              m_EmailEvent.Cancel(res => m_owner.RemoveEvent(this));
                                          },
                                            () => CanCancel));
            }
        }


        private RelayCommand m_ResendInvitationCommand;

        public RelayCommand ResendInvitationCommand
        {
            get
            {
                return m_ResendInvitationCommand
                    ?? (m_ResendInvitationCommand = new RelayCommand(
                                          () =>
                                          {
                                              State = EventStateRequestMail.resent;
                                              // Resend is single-shot: CanResend is cleared and
                                              // never set back here, so the command disables
                                              // itself. The callback ignores the result.
                                              CanResend = false;
                                              m_EmailEvent.ReSend(res =>
                                              {
                                              });
                                          },
                                          () => CanResend && CanCancel));
            }
        }

        private DateTime m_Date;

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
                // Only a cancellation deprecates the item; an accepted one is not.
                return State == EventStateRequestMail.canceled;
            }
        }
        /// <summary>
        /// Sets and gets the Viewed property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public const string ViewedPropertyName = "Viewed";
        private bool m_Viewed;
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
                return this.Email;
            }
        }


        #endregion

        public bool IsActive { 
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

        #region IUIEvent membres

        public bool IsFilterAccepted(string filter)
        {
            // As with the received event, filter must already be lowercased to match.
            if (this.Email != null && this.Email.ToLower().Contains(filter))
                return true;
            else
                return false;
        }
        #endregion
    }
}
