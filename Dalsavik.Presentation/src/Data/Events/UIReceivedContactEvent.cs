using System;
using Dalsavik.IM;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Data.Activities;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Presentation.Data.Events
{
    /// <summary>
    /// View-model for a contact invitation received in the app; the user accepts or declines it,
    /// and the domain event's type updates keep State in step.
    /// </summary>
    public class UIReceivedContactEvent: ObservableObject, IUIEvent, IDisposable, IContactListItemComparer
    {
        #region private log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UIReceivedContactEvent));
        private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UIReceivedContactEvent));
        #endregion
        #region attribut
        private IReceivedInAppContactEvent m_ContactEvent;
        private EventsViewModel m_owner;
        public const string ContactPropertyName = "Contact";
        private UIBaseContact m_Contact;
        public const string StatePropertyName = "State";
        /// <summary>
        /// Starts as Accepted, so a domain event that is neither Accepted nor Invited (for example
        /// Declined at creation) shows as Accepted until an update arrives.
        /// </summary>
        private ContactStatusEvent m_State = ContactStatusEvent.Accepted;
        private DateTime m_Date;
        #endregion

        #region constructor
        internal UIReceivedContactEvent(IReceivedInAppContactEvent evt, EventsViewModel owner)
        {
            m_owner = owner;


            m_ContactEvent = evt;
            // Subscribed here and unsubscribed in Dispose; without Dispose the domain event keeps
            // this instance reachable.
            m_ContactEvent.OnTypeUpdated += m_ContactEvent_OnTypeUpdated;
            Date = evt.Date;
            ContactId = evt.Profile.UserId;
            // Only Accepted and Invited are mapped here; any other initial type keeps the Accepted
            // default.
            if (evt.Type == ContactEventType.Accepted)
            {
                this.State = ContactStatusEvent.Accepted;
            }

            else if (evt.Type == ContactEventType.Invited)
            {
                this.State = ContactStatusEvent.Invited;
            }

            // SetProfile must follow assignment, because the Contact setter raises SortString and
            // NickName comes from the profile.
            Contact = new UIBaseContact(evt.Profile.UserId); 
            Contact.SetProfile(evt.Profile);
        }

        public Guid Id { get { return m_ContactEvent.Key; } }

        /// <summary>
        /// After Dispose, m_ContactEvent is null, so Accept and Decline must not run again on this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            this.m_ContactEvent.OnTypeUpdated -= m_ContactEvent_OnTypeUpdated;
            this.m_owner = null;
            this.m_ContactEvent = null;
        }

        void m_ContactEvent_OnTypeUpdated(object sender, NotificationEventArgs<ContactEventTypeNotification> e)
        {
            // Type values not listed leave State unchanged.
            switch (e.Notification.NewType)
            {
                case ContactEventType.Accepted:
                    this.State = ContactStatusEvent.Accepted;
                    break;

                case ContactEventType.Declined:
                    this.State = ContactStatusEvent.Declined ;
                    break;

                case ContactEventType.Invited:
                    this.State = ContactStatusEvent.Invited;
                    break;
            }
        }

        private void m_ContactEvent_OnAccepted(object sender, EventArgs e)
        {
            this.State = ContactStatusEvent.Accepted;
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
                // SortString reads the contact's nickname, so it changes with Contact.
                RaisePropertyChanged("SortString");
            }
        }



        #endregion

        #region IContactListItem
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
                if (this.m_Contact != null)
                {
                    return m_Contact.NickName;
                }

                return null;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Anything no longer awaiting an answer (accepted or declined) counts as deprecated.
        /// </summary>
        public bool Deprecated { get
        {
            return this.State != ContactStatusEvent.Invited;
        } }
        #endregion

        #region event attribut

        public DateTime Date
        {
            get
            {
                return m_Date;
            }
            internal set
            {
                m_Date = value;
                // Period is always derived from Date, so setting Date is the only way to keep the
                // two consistent.
                Period = ActivityPeriodGenerator.From(value);
            }
        }

        private Guid ContactId { get; set; }

        public ActivityPeriod Period { get; internal set; }

        public const string ViewedPropertyName = "Viewed";
        #endregion

        #region attribut

        #region public ContactStatusEvent State

        /// <summary>
        /// Sets and gets the State property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ContactStatusEvent State
        {
            get
            {
                return this.m_State;
            }
            set
            {
                if (this.m_State == value)
                {
                    return;
                }
                m_State = value;
                // The contact list is refreshed on every real change, because Deprecated, IsActive
                // and BtnEnaled all depend on State.
                ViewModelLocator.Instance.Contacts.RefreshContentList();
                RaisePropertyChanged(StatePropertyName);
                // The commands' CanExecute reads BtnEnaled, which depends on State, so both must
                // be re-queried.
                DeclineCommand.RaiseCanExecuteChanged();
                AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region accept/decline command

        
        /// <summary>
        /// Optimistic: the state shows Accepted before the server answers, and it returns to
        /// Invited if adding the contact throws.
        /// </summary>
        internal void Accept()
        {
            // Clearing the flag blocks double clicks; a rollback to Invited sets it back to true,
            // so the buttons are available again.
            BtnEnaled = false;
            State = ContactStatusEvent.Accepted;
            m_ContactEvent.Accept((res) =>
            {
                    try
                    {
                        // res.Result is read without checking Success, so an unsuccessful result
                        // can throw here and take the rollback path.
                        ViewModelLocator.Instance.ContactManager.AddKnowContact(res.Result.Contact);
                    }
                    catch (IMException ex)
                    {
                        _log.Info("AcceptCommand failed", ex);
                        // The callback may arrive off the UI thread, and State raises
                        // PropertyChanged and CanExecuteChanged, so the rollback is marshalled to
                        // the dispatcher.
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

        private RelayCommand m_AcceptCommand;

        public RelayCommand AcceptCommand
        {
            get
            {
                return m_AcceptCommand
                    ?? (m_AcceptCommand = new RelayCommand(
                                          Accept, () => this.BtnEnaled));
            }
        }

        /// <summary>
        /// Decline is also optimistic, but with no rollback: on failure the item stays Declined and
        /// is simply not removed.
        /// </summary>
        internal void Decline()
        {
            BtnEnaled = false;
            State = ContactStatusEvent.Declined;
            m_ContactEvent.Decline(res =>
            {
                try
                {
                    if (res.Success)
                    {
                        // Removal from the owner happens only on a reported success.
                        m_owner.RemoveEvent(this);
                    }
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

        private RelayCommand m_DeclineCommand;

        public RelayCommand DeclineCommand
        {
            get
            {
                return m_DeclineCommand
                    ?? (m_DeclineCommand = new RelayCommand(
                                          Decline, () => this.BtnEnaled));
            }
        }

        private bool m_BtnEnaled = true;

        public bool BtnEnaled
        {
            get
            {
                // Buttons are usable only while the invitation is pending and no request is in
                // flight.
                return (State == ContactStatusEvent.Invited) && m_BtnEnaled;
            }
            set
            {
                m_BtnEnaled = value;
                this.DeclineCommand.RaiseCanExecuteChanged();
                this.AcceptCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsActive { get { return m_State == ContactStatusEvent.Invited; } }
        #endregion
        #endregion

        #region Implementing interface

        private bool m_Viewed;

        /// <summary>
        /// Sets and gets the Viewed property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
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
            // filter is compared against a lowercased nickname, so the caller must pass it
            // lowercased; a null NickName would throw.
            if (this.Contact != null && this.Contact.NickName.ToLower().Contains(filter))
                return true;
            else
                return false;
        }

        #endregion

        #region IContactItemComparer implementation
        public int Priority
        {
            get { return 0; }
        }


        public int Level
        {
            get { return 1; }
        }

        private UsersGroup m_Group;

        public UsersGroup Group
        {
            get
            {
                // Resolved lazily on first read and then cached.
                if (m_Group == null)
                {
                    m_Group = ViewModelLocator.Instance.Groups.RecivedGroup;
                }
                return m_Group;
            }
        }



        public string LabelKey
        {
            get { return this.SortString; }
        }
        #endregion

    }
}
