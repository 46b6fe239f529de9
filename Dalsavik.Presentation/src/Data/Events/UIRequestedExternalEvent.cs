using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Linq;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Domain.Activities;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.Events
{
    public class UIRequestedExternalEvent : ObservableObject, IUIEvent
    {
        public enum EventStateRequestExternal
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
            get{return m_ExternalEvent.Key;} 
        }

        private EventsViewModel m_owner;

        private IRequestedExternalEvent m_ExternalEvent;

        /// <summary>
        /// The name of the <see cref="State" /> property.
        /// </summary>
        public const string StatePropertyName = "State";

        EventStateRequestExternal m_state;

        /// <summary>
        /// Get or set the state of the current request
        /// </summary>
        public EventStateRequestExternal State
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
                CanCancel = m_state == EventStateRequestExternal.pending;
                RaisePropertyChanged(StatePropertyName);
                // This getter builds the command on first use, so the State setter always has a
                // command to notify.
                CancelInvitationCommand.RaiseCanExecuteChanged();
            }
        }

        public ObservableCollection<string> Requests { get; private set; }

        internal UIRequestedExternalEvent(IRequestedExternalEvent evt, EventsViewModel owner)
        {
            m_owner = owner;
            m_ExternalEvent = evt;
            m_ExternalEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
            Date = evt.Date;
            Name = evt.Name;
            // The backing field is written directly, so no change notification fires and CanCancel
            // keeps its initial true.
            this.m_state = EventStateRequestExternal.pending;

            Requests = new ObservableCollection<string>();
            // The request list leaves out the entry that matches the event's own name, compared
            // case-insensitively with the current culture.
            string lower = Name.ToLower();
            foreach (var r in evt.Requests)
            {
                if (lower != r.ToLower())
                {
                    Requests.Add(r);
                }
            }
        }

        public void Dispose()
        {
            m_ExternalEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
            m_owner = null;
            m_ExternalEvent = null;
        }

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
                    State = EventStateRequestExternal.accepted;
                    break;

                case ContactEventType.Requested:
                    State = EventStateRequestExternal.pending;
                    break;
            }
        }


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

        #region Title

        /// <summary>
        /// The name of the <see cref="Name" /> property.
        /// </summary>
        public const string NamePropertyName = "Name";

        // Internal value for title
        string m_Name;

        /// <summary>
        /// Return the current joiner label
        /// </summary>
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

        #endregion

        public string SortString
        {
            get { return m_Name; }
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
        public bool Deprecated { get { return State == EventStateRequestExternal.canceled; } }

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
                        State = EventStateRequestExternal.canceled;
                        ((IRequestedInvitationEvent)m_ExternalEvent).Cancel((ExecutionCallback res) => { m_owner.RemoveEvent(this); });

                    }, () => State == EventStateRequestExternal.pending   // Conditionally enabled / disabled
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

        #region FilterCode

        /// <summary>
        /// Test if the current model match with the filter
        /// </summary>
        /// <param name="filter">Filter to use</param>
        /// <returns></returns>
        public bool IsFilterAccepted(string filter)
        {
            if (Name.ToLower().Contains(filter))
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
