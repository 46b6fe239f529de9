/*
 * Base view-model types for entries in the conference history. Each property setter returns early
 * on an unchanged value; otherwise it stores the value and raises PropertyChanged, and the Viewed
 * and IsJoinable setters then call overridable refresh hooks. UIBaseContactsActivity adds a
 * contact collection and builds the owner and participant labels from it, the conference info and
 * the local user's id in m_myID. Its Dispose clears the contacts through the UI dispatcher.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Windows.Threading;
using System.Windows;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Properties;
using System.ComponentModel;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Presentation.Data.ConferenceHistory {
    public abstract class UIBaseConferenceHistory : ObservableObject, IUIConferenceActivity {
        #region PROPERTIES CHANGED
        public const string DisplayedUserPropertyName = "DisplayedUser";
        private UIBaseContact m_DisplayedUser = null;
        /// <summary>
        /// This property is used to show someone else than the current user
        /// (usually the conference owner)
        /// </summary>
        public UIBaseContact DisplayedUser {
            get {
                return m_DisplayedUser;
            }
            set {
                if (m_DisplayedUser == value) {
                    return;
                }
                m_DisplayedUser = value;
                RaisePropertyChanged(DisplayedUserPropertyName);
            }
        }
        public const string ConferenceInfosPropertyName = "ConferenceInfos";
        /// <summary>
        /// Local user's id, set by derived classes; GenerateOwnerLabel leaves this user out of
        /// every label.
        /// </summary>
        protected Guid m_myID;
        private UIConferenceInfo m_ConferenceInfos = null;
        public UIConferenceInfo ConferenceInfos {
            get { return m_ConferenceInfos; }
            internal set {
                if (m_ConferenceInfos == value) {
                    return;
                }
                m_ConferenceInfos = value;
                // A null info keeps the previous Name; otherwise the title replaces it, and Name's
                // change is raised before ConferenceInfos' change.
                if (m_ConferenceInfos != null) {
                    Name = m_ConferenceInfos.Title;
                }
                RaisePropertyChanged(ConferenceInfosPropertyName);
            }
        }

        public const string NamePropertyName = "Name";
        protected string m_Name = "";
        public string Name {
            get { return m_Name; }
            set {
                if (m_Name == value) {
                    return;
                }
                m_Name = value;
                RaisePropertyChanged(NamePropertyName);
            }
        }

        public const string ParticipantsLabelPropertyName = "ParticipantsLabel";
        private string m_ParticipantsLabel = "...";
        /// <summary>
        /// This property is used to generate the participants string.
        /// </summary>
        public string ParticipantsLabel {
            get { return m_ParticipantsLabel; }
            protected set {
                if (m_ParticipantsLabel == value) {
                    return;
                }
                m_ParticipantsLabel = value;
                RaisePropertyChanged(ParticipantsLabelPropertyName);
            }
        }

        /// <summary>
        /// Plain auto-property, so changes to Date raise no notification.
        /// </summary>
        public virtual DateTime Date { get; set; }

        public const string ViewedPropertyName = "Viewed";
        /// <summary>
        /// Starts as true, so an entry counts as viewed until something sets it to false.
        /// </summary>
        private bool m_Viewed = true;
        public bool Viewed {
            get { return m_Viewed; }
            set {
                if (m_Viewed == value) {
                    return;
                }
                m_Viewed = value;
                RaisePropertyChanged(ViewedPropertyName);
                // The hook runs after the change event, so an override sees the new value.
                refreshAfterViewed();
            }
        }
        protected virtual void refreshAfterViewed() { }

        public const string DeletedPropertyName = "Deleted";
        private bool m_Deleted = false;
        public bool Deleted {
            get { return m_Deleted; }
            set {
                if (m_Deleted == value) {
                    return;
                }
                m_Deleted = value;
                RaisePropertyChanged(DeletedPropertyName);
            }
        }

        public const string IsJoinablePropertyName = "IsJoinable";
        protected bool m_IsJoinable = false;
        public virtual bool IsJoinable {
            get { return m_IsJoinable; }
            internal set {
                if (m_IsJoinable == value) {
                    return;
                }
                m_IsJoinable = value;
                RaisePropertyChanged(IsJoinablePropertyName);
                // The hook runs only on a real change, never for a repeated value.
                refreshIsJoinable();
            }
        }
        protected virtual void refreshIsJoinable() { }
        #endregion

        public virtual void Dispose() {
        }

        #region ABSTRACT MEMBERS

        protected abstract void GenerateOwnerLabel();

        public abstract String ConferenceTitle { get; protected set; }

        public abstract long TimeStamp { get; }
        public abstract string InternalKey { get; }

        public abstract bool IsActive { get; protected set; }

        public abstract CustomGroup Category { get; protected set; }

        public virtual bool HasDetails => true;

        public abstract RelayCommand JoinCommand { get; }

        #endregion
    }

    public abstract class UIBaseContactsActivity : UIBaseConferenceHistory {
        public const string OwnerLabelPropertyName = "OwnerLabel";
        private string m_OwnerLabel = "";
        public string OwnerLabel {
            get { return m_OwnerLabel; }
            set {
                if(m_OwnerLabel == value) {
                    return;
                }
                m_OwnerLabel = value;
                RaisePropertyChanged(OwnerLabelPropertyName);
            }
        }

        public const string ContactsPropertyName = "Contacts";
        /// <summary>
        /// The constructor assigns a fresh collection, and GenerateOwnerLabel reads its Count
        /// without a null check.
        /// </summary>
        internal ObservableCollectionEx<UIBaseContact> m_contacts = null;
        //This can not be null
        public ObservableCollectionEx<UIBaseContact> Contacts {
            get { return m_contacts; }
            private set { 
                if(m_contacts == value) {
                    return;
                }
                m_contacts = value;
                RaisePropertyChanged(ContactsPropertyName);
            }
        }

        protected UIBaseContactsActivity() {
            Contacts = new ObservableCollectionEx<UIBaseContact>();
         }

        override protected void GenerateOwnerLabel() {
            // Without a known owner, an empty list gives "Creating...". Otherwise the first
            // contact other than the local user becomes DisplayedUser and all other nicknames are
            // joined; for example, the local user with Bob and Carl gives "Bob, Carl". OwnerLabel
            // is left unchanged in this branch.
            if ( ConferenceInfos == null ||  ConferenceInfos.Owner == null) {
                if (m_contacts.Count == 0) {
                    ParticipantsLabel = "Creating...";
                    return;
                }
                List<UIBaseContact> exceptMe = m_contacts.Where(c => c.UserID != m_myID).ToList();
                DisplayedUser = exceptMe.FirstOrDefault();
				//When DisplayedUser is equals null, I have no interlocutor.
                List<string> nicknameList = exceptMe.Select(c => c.NickName).ToList();
                ParticipantsLabel = String.Join(", ", nicknameList);
            } else {
                Guid ownerid = ConferenceInfos.Owner.UserID;
                List<UIBaseContact> exceptMeAndOwner = m_contacts.Where(c => c.UserID != m_myID && c.UserID != ownerid).ToList();
                List<string> nicknameListExceptMeAndOwner = exceptMeAndOwner.Select(c => c.NickName).ToList();
                // When the local user owns the conference, no owner label is shown and the first
                // other participant is displayed instead.
                if (ownerid == m_myID) {
                    DisplayedUser = exceptMeAndOwner.FirstOrDefault();
                    OwnerLabel = "";
                    ParticipantsLabel = String.Join(", ", nicknameListExceptMeAndOwner);
                    return;
                }
                // When someone else owns it: for example, owner Ann with the local user, Bob and
                // Carl gives OwnerLabel "Ann", DisplayedUser Ann and ParticipantsLabel ", Bob,
                // Carl", whose leading separator follows the owner's name. With nobody else
                // present, the label is empty.
                OwnerLabel = ConferenceInfos.Owner.NickName;

                DisplayedUser = ConferenceInfos.Owner;

                if(nicknameListExceptMeAndOwner.Count > 0) {
                    ParticipantsLabel = ", "+String.Join(", ", nicknameListExceptMeAndOwner);
                }
                else {
                    ParticipantsLabel = "";
                }
            }
        }

        override public void Dispose() {
            // Clearing goes through the UI dispatcher, running at once on the UI thread and queued
            // to it from any other thread.
            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                if (m_contacts != null)
                    m_contacts.Clear();
            });
        }
    }
}
