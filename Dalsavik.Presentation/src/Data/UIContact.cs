/*
 * Wraps a model contact for the contact list view: InitContact copies identity, presence and group
 * from the model object and subscribes to its presence, profile and group events, and those
 * handlers feed the observable properties that bindings read. Profile data also arrives through
 * internalSetProfile or internalCopy, which write fields directly, while the property setters
 * raise change notifications only on real changes. Priority is recomputed whenever presence
 * changes and puts online contacts first when the contact list asks for it. Commands send
 * invitations, removals and profile updates back through the model contact. The file also holds a
 * sortable menu command item and a group test helper.
 */
namespace Dalsavik.Presentation.Data
{
    using System;
    using log4net;
    using System.ComponentModel;
    using Dalsavik.Presentation.Enums;
    using Dalsavik.IM.Model.Domain;
    using Dalsavik.IM.Model.Notifications;
    using Dalsavik.Presentation.Tools;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Threading;
    using Dalsavik.Presentation.Messages;
    using Dalsavik.IM.Model;
    using Dalsavik.IM.Model.Exceptions;

    /// <summary>
    /// m_contact is the only link to the model; every command and event subscription goes through
    /// it, so InitContact must have run before any of them is used.
    /// </summary>
    public class UIContact : UIBaseContact, Data.IContactListItemComparer
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UIContact));

        public const string StatusMessagePropertyName = "StatusMessage";
        public const string PresencePropertyName      = "Presence";
        public const string CountryPropertyName       = "Country";
        public const string CityPropertyName          = "City";
        public const string CompanyPropertyName       = "Company";
        public const string JobTitlePropertyName      = "JobTitle";
        public const string GroupPropertyName         = "Group";

        public const string CanInvitePropertyName        = "CanInvite";

        public const string IsJobEditablePropertyName     = "IsJobTitleEditable";
        public const string IsCountryEditablePropertyName = "IsCountryEditable";
        public const string IsCompanyEditablePropertyName = "IsCompanyEditable";
        public const string IsCityEditablePropertyName    = "IsCityEditable";

        /// <summary>
        /// Shown until a full profile arrives through internalSetProfile; Presence starts as
        /// Hidden, which RefreshPriority ranks 3 when presence ordering is on.
        /// </summary>
        private string        m_StatusMessage = "Loading ...";
        private PresenceState m_Presence      = PresenceState.Hidden;

        /// <summary>
        /// Model object behind this item; it stays null when the protected constructor is used,
        /// until the subclass calls InitContact.
        /// </summary>
        protected Dalsavik.IM.Model.Domain.IContact m_contact = null;
        private string m_Country;
        private string m_City;
        private string m_Company;
        private string m_JobTitle;
        private UsersGroup m_Group = null;
        private RelayCommand m_InviteUserCommand;
        private RelayCommand m_DeleteCommand;
        private RelayCommand m_UpdateProfileCommand = null;
        /// <summary>
        /// The four editable flags are filled only from a full profile or by internalCopy, never
        /// from the model events.
        /// </summary>
        private bool m_IsJobTitleEditable;
        private bool m_IsCountryEditable;
        private bool m_IsCompanyEditable;
        private bool m_IsCityEditable;
        /// <summary>
        /// Invitations are allowed by default, and this flag is the whole CanExecute test of
        /// InviteUserCommand.
        /// </summary>
        private bool m_canInvite = true;
        /// <summary>
        /// Sort rank written only by RefreshPriority; 0 sorts first.
        /// </summary>
        private int m_priority;
        /// <summary>
        /// Cleared by DeleteCommand when it runs; nothing in this class sets it back, so the
        /// command stays disabled afterwards.
        /// </summary>
        private bool candelete = true;

        /// <summary>
        /// Leaves m_contact unset so that a subclass can call InitContact itself, as the editor
        /// does with an existing UIContact.
        /// </summary>
        protected UIContact()
        {
        }

        /// <summary>
        /// Returns a separate editable copy bound to this contact; edits stay in the copy until it
        /// applies them.
        /// </summary>
        public UIContactEditor GetEditor()
        {
            return new UIContactEditor(this);
        }

        public UIContact(Dalsavik.IM.Model.Domain.IContact contact)
        {
            InitContact(contact);
        }


        /// <summary>
        /// Reuses the model contact of another item, so both items subscribe to the same model
        /// events and send their commands to the same contact.
        /// </summary>
        protected void InitContact(UIContact contact)
        {
            InitContact(contact.m_contact);
        }

        /// <summary>
        /// Order matters: m_Presence must be set before RefreshPriority reads it, and the handlers
        /// are attached last so no event reaches a half-filled item. Fields are written directly,
        /// so only the Group assignment raises a property change.
        /// </summary>
        protected void InitContact(Dalsavik.IM.Model.Domain.IContact contact)
        {
            IsInContactList = true;
            m_contact = contact;

            m_UserID = m_contact.UserId;
            m_Login = m_contact.Login;
            m_NickName = m_contact.Nickname;
            m_Presence = contact.Presence.ToInternal();
            RefreshPriority();

            // The group object is resolved through the shared group list by the model's group id.
            Group = ViewModelLocator.Instance.Groups.GetGroup(contact.GroupId);

            m_contact.OnPresenceChanged += m_contact_OnPresenceChanged;
            m_contact.OnProfileUpdated += m_contact_OnProfileUpdated;
            m_contact.OnGroupChanged += m_contact_OnGroupChanged;
        }

        /// <summary>
        /// Detaches the three handlers; the model contact's events hold references to this item, so
        /// without this it would stay reachable and keep reacting to model changes.
        /// </summary>
        public override void Dispose()
        {
            m_contact.OnPresenceChanged -= m_contact_OnPresenceChanged;
            m_contact.OnProfileUpdated -= m_contact_OnProfileUpdated;
            m_contact.OnGroupChanged -= m_contact_OnGroupChanged;
            base.Dispose();
        }

        /// <summary>
        /// Model exceptions are logged at Info and any other exception at Error, so a failing
        /// update never propagates back into the model's event raising; the profile and presence
        /// handlers below follow the same pattern.
        /// </summary>
        private void m_contact_OnGroupChanged(object sender, NotificationEventArgs<GroupIdNotification> n)
        {
            try
            {
                this.Group = ViewModelLocator.Instance.Groups.GetGroup(n.Notification.GroupId);
            }
            catch (IMException e)
            {
                _log.Info("OnGroupChanged failed", e);
            }
            catch (Exception e)
            {
                _log.Error("OnGroupChanged failed", e);
            }
        }

        private void m_contact_OnProfileUpdated(object sender, NotificationEventArgs<ProfileNotification> n)
        {
            try
            {
                SetProfile(n.Notification.Profile);
            }
            catch (IMException e)
            {
                _log.Info("OnProfileUpdated failed", e);
            }
            catch (Exception e)
            {
                _log.Error("OnProfileUpdated failed", e);
            }
        }

        private void m_contact_OnPresenceChanged(object sender, NotificationEventArgs<PresenceNotification> n)
        {
            try
            {
                Dalsavik.IM.Model.Domain.PresenceType state = n.Notification.Presence;
                // Goes through the setter so the priority, the invite command state and the
                // Presence notification are all refreshed together.
                this.Presence = state.ToInternal();
            }
            catch (IMException e)
            {
                _log.Info("OnPresenceChanged failed", e);
            }
            catch (Exception e)
            {
                _log.Error("OnPresenceChanged failed", e);
            }
        }

        /// <summary>
        /// Base fields are filled first; the contact-specific fields follow only when the profile
        /// is a full IProfile, and a base-only profile leaves them untouched. Fields are assigned
        /// directly, so no PropertyChanged is raised here.
        /// </summary>
        protected internal override void internalSetProfile(Dalsavik.IM.Model.Domain.IBaseProfile profile)
        {
            base.internalSetProfile(profile);
            if (profile is Dalsavik.IM.Model.Domain.IProfile)
            {
                Dalsavik.IM.Model.Domain.IProfile fullProfile = profile as Dalsavik.IM.Model.Domain.IProfile;

                m_StatusMessage = fullProfile.Status;
                m_Login = fullProfile.Login;
                m_Presence = fullProfile.Presence.ToInternal();
                m_Country = fullProfile.Country;
                m_IsCountryEditable = fullProfile.IsCountryEditable;
                m_City = fullProfile.City;
                m_IsCityEditable = fullProfile.IsCityEditable;
                m_Company = fullProfile.Company;
                m_IsCompanyEditable = fullProfile.IsCompanyEditable;
                m_JobTitle = fullProfile.JobTitle;
                m_IsJobTitleEditable = fullProfile.IsJobTitleEditable;
                // Presence may have changed with the profile, so the rank is recomputed.
                RefreshPriority();
            }
        }

        /// <summary>
        /// Copies from another item through its public getters; m_Group is copied directly, so no
        /// group notification fires and the model is not asked to move the contact. m_priority is
        /// neither copied nor recomputed here.
        /// </summary>
        protected internal override void internalCopy(UIBaseContact source)
        {
            base.internalCopy(source);
            if (source is UIContact)
            {
                UIContact mySource = source as UIContact;

                m_StatusMessage = mySource.StatusMessage;
                m_Login = mySource.Login;
                m_Presence = mySource.Presence;
                m_Country = mySource.Country;
                m_IsCountryEditable = mySource.IsCountryEditable;
                m_City = mySource.City;
                m_IsCityEditable = mySource.IsCityEditable;
                m_Company = mySource.Company;
                m_IsCompanyEditable = mySource.IsCompanyEditable;
                m_JobTitle = mySource.JobTitle;
                m_IsJobTitleEditable = mySource.IsJobTitleEditable;
                m_Group = mySource.m_Group;
            }
        }

        public string StatusMessage
        {
            get
            {
                return m_StatusMessage;
            }
            set
            {
                // Every setter in this class returns early on an unchanged value, so bindings see
                // a change notification only for real changes.
                if (m_StatusMessage == value)
                {
                    return;
                }

                m_StatusMessage = value;
                RaisePropertyChanged(UIContact.StatusMessagePropertyName);
            }
        }

        public PresenceState Presence
        {
            get
            {
                return m_Presence;
            }
            // Protected, so outside code cannot set presence; it comes from the model through the
            // presence handler, a full profile or a copy.
            protected set
            {
                if (m_Presence == value)
                {
                    return;
                }

                m_Presence = value;
                RefreshPriority();
                // The command's CanExecute is requeried on the UI dispatcher, whichever thread
                // raised the presence change.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                          {
                                                              InviteUserCommand.RaiseCanExecuteChanged();
                                                          });
                RaisePropertyChanged(UIContact.PresencePropertyName);
            }
        }

        /// <summary>
        /// Reads the contact list's OnlineFirst flag on each call, so the rank follows the current
        /// sort setting.
        /// </summary>
        internal void RefreshPriority()
        {
            RefreshPriority(ViewModelLocator.Instance.Contacts.OnlineFirst);
        }

        /// <summary>
        /// With presence ordering on, an Away contact gets 1 and sorts after an online one with 0
        /// and before a DnD one with 2; Hidden and any other state get 3. With it off every contact
        /// gets 0, so presence no longer affects the order.
        /// </summary>
        internal override void RefreshPriority(bool use)
        {
            if (use)
                switch (m_Presence)
                {
                    case PresenceState.OnLine:
                        m_priority = 0;
                        break;
                    case PresenceState.Away:
                        m_priority = 1;
                        break;
                    case PresenceState.DnD:
                        m_priority = 2;
                        break;
                    default:
                        m_priority = 3;
                        break;
                }
            else
                m_priority = 0;
        }

        /// <summary>
        /// Prefers the id of the resolved Group and falls back to the base value while no group is
        /// set.
        /// </summary>
        public override GroupId GourpId
        {
            get
            {
                if (Group != null)
                    return Group.Id;
                return base.GourpId;
            }
        }

        public string Country
        {
            get
            {
                return m_Country;
            }
            set
            {
                if (m_Country == value)
                {
                    return;
                }

                m_Country = value;
                RaisePropertyChanged(UIContact.CountryPropertyName);
            }
        }

        public string City
        {
            get
            {
                return m_City;
            }
            set
            {
                if (m_City == value)
                {
                    return;
                }

                m_City = value;
                RaisePropertyChanged(UIContact.CityPropertyName);
            }
        }

        public string Company
        {
            get
            {
                return m_Company;
            }
            set
            {
                if (m_Company == value)
                {
                    return;
                }

                m_Company = value;
                RaisePropertyChanged(UIContact.CompanyPropertyName);
            }
        }

        public string JobTitle
        {
            get
            {
                return m_JobTitle;
            }
            set
            {
                if (m_JobTitle == value)
                {
                    return;
                }

                m_JobTitle = value;
                RaisePropertyChanged(UIContact.JobTitlePropertyName);
            }
        }

        public UsersGroup Group
        {
            get
            {
                return m_Group;
            }
            set
            {
                if (m_Group == value)
                {
                    return;
                }

                m_Group = value;
                RaisePropertyChanged(UIContact.GroupPropertyName);
            }
        }

        /// <summary>
        /// Optimistic change: the new group is shown at once, and if the model reports failure the
        /// callback puts the previous group back. Example: moving from A to B shows B right away,
        /// then a failed result restores A and raises Group again.
        /// </summary>
        public void ChangeGroup(UsersGroup group)
        {
            if (group == Group)
                return;

            UsersGroup old = Group;
            this.Group = group;
            m_contact.ChangeGroup(Group.Id, (res) =>
            {
                if (!res.Success)
                    this.Group = old;
            });
        }

        /// <summary>
        /// Sets the group locally only; unlike ChangeGroup the model contact is not asked to move,
        /// though a Group change is still raised.
        /// </summary>
        internal void SetGroupWithoutNotif(UsersGroup grp)
        {
            if (m_Group == grp)
            {
                return;
            }

            m_Group = grp;
            RaisePropertyChanged(UIContact.GroupPropertyName);
        }

        public bool CanInvite
        {
            get
            {
                return m_canInvite;
            }
            set
            {
                if (m_canInvite == value)
                {
                    return;
                }

                m_canInvite = value;
                // Requeried on the UI dispatcher, as in the Presence setter.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    InviteUserCommand.RaiseCanExecuteChanged();
                });
                RaisePropertyChanged(CanInvitePropertyName);
            }
        }

        public override string ToString()
        {
            return NickName;
        }

        /// <summary>
        /// Created lazily and cached; executing sends one InviteUsersMessage through the default
        /// messenger with this contact as its only entry, and it is enabled only while CanInvite is
        /// true.
        /// </summary>
        public RelayCommand InviteUserCommand
        {
            get
            {
                return m_InviteUserCommand
                       ?? (m_InviteUserCommand = new RelayCommand(() =>
                                                                      {
                                                                          GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new InviteUsersMessage(new System.Collections.Generic.List<Dalsavik.Presentation.Data.UIContact>() { this }, null, false));
                                                                      }, () => CanInvite
                                                                      ));
            }
        }

        /// <summary>
        /// The first execution clears candelete and requeries before asking the model to remove the
        /// contact, so the command is disabled and repeated clicks send no further removals; the
        /// removal result is ignored.
        /// </summary>
        public RelayCommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand
                       ?? (m_DeleteCommand = new RelayCommand(() =>
                       {
                           candelete = false;
                           DeleteCommand.RaiseCanExecuteChanged();
                           m_contact.Remove((r) => { });
                       }, () => candelete));
            }
        }

        /// <summary>
        /// Sends the nickname and the four profile texts held by this item in one call, and the
        /// result callback does nothing. It is virtual so the editor can send only when something
        /// differs.
        /// </summary>
        protected virtual void updateProfile()
        {
            m_contact.UpdateContactProfile(m_NickName, m_Country, m_City, m_Company, m_JobTitle, (res) =>
            {
            });
        }

        /// <summary>
        /// Created lazily; it runs updateProfile and has no CanExecute test, so it is always
        /// enabled.
        /// </summary>
        public RelayCommand UpdateProfileCommad
        {
            get
            {
                return m_UpdateProfileCommand
                    ?? (m_UpdateProfileCommand = new RelayCommand(() =>
                    {
                        updateProfile();
                    }));
                                    
            }
        }

        public bool IsJobTitleEditable
        {
            get
            {
                return m_IsJobTitleEditable;
            }
            set
            {
                if (m_IsJobTitleEditable == value)
                {
                    return;
                }

                m_IsJobTitleEditable = value;
                RaisePropertyChanged(UIContact.IsJobEditablePropertyName);
            }
        }

        public bool IsCountryEditable
        {
            get
            {
                return m_IsCountryEditable;
            }
            set
            {
                if (m_IsCountryEditable == value)
                {
                    return;
                }

                m_IsCountryEditable = value;
                RaisePropertyChanged(UIContact.IsCountryEditablePropertyName);
            }
        }

        public bool IsCompanyEditable
        {
            get
            {
                return m_IsCompanyEditable;
            }
            set
            {
                if (m_IsCompanyEditable == value)
                {
                    return;
                }

                m_IsCompanyEditable = value;
                RaisePropertyChanged(UIContact.IsCompanyEditablePropertyName);
            }
        }

        public bool IsCityEditable
        {
            get
            {
                return m_IsCityEditable;
            }
            set
            {
                if (m_IsCityEditable == value)
                {
                    return;
                }

                m_IsCityEditable = value;
                RaisePropertyChanged(UIContact.IsCityEditablePropertyName);
            }
        }

        /// <summary>
        /// Rank last computed by RefreshPriority; a lower value sorts first.
        /// </summary>
        public int Priority
        {
            get { 
                return m_priority; 
            } 
        }

        /// <summary>
        /// The nickname serves as the label key, and Level is fixed at 1 for every contact item.
        /// </summary>
        public string LabelKey { get { return m_NickName; } }
        
        
        public int Level
        {
            get { return 1; }
        }
    };

    /// <summary>
    /// Menu entry pairing an id with a title, description, icon and the command to run; instances
    /// sort by the numeric MenuId, so whisper comes first and AddToContactlist last.
    /// </summary>
    public class MenuCommand : ObservableObject, IComparable
    {
        public static System.Windows.Input.RoutedCommand CommandExecuted = new System.Windows.Input.RoutedCommand();

        public enum MenuId
        {
            whisper = 0,
            MuteUnmute = 1,
            NetworkInfo = 2,
            AddToContactlist = 3,
        }

        public const string TitlePropertyName = "Title";
        public const string DescriptionPropertyName = "Description";
        public const string IconPropertyName = "Icon";

        public MenuId Id { get; private set; }

        private System.Windows.Input.ICommand m_ExecuteCommand;
        private string m_Title;
        private string m_Description;
        private Uri m_Icon;
        /// <summary>
        /// Fallback icon handed out by Icon whenever no icon has been set.
        /// </summary>
        static Uri defaulMenuIcon = new Uri("/Dalsavik.Windows.Resources;component/Images/Icons/ConferenceUser/RadialMenu/DefaultIcon.png",UriKind.RelativeOrAbsolute);

        /// <summary>
        /// Uses the placeholder title "Unknow" with no command and no icon, so Icon yields the
        /// default icon.
        /// </summary>
        public MenuCommand(MenuId id) : this(id, "Unknow", null, null)
        {
        }

        public MenuCommand(MenuId id, string title, System.Windows.Input.ICommand command, Uri icon)
        {
            Id = id;
            Title = title;
            ExecuteCommand = command;
            Icon = icon;
        }

        public override string ToString()
        {
            return Title;
        }

        public System.Windows.Input.ICommand ExecuteCommand
        {
            get
            {
                return m_ExecuteCommand;
            }
            // Unlike the other setters this one raises a change even when the same command is set
            // again.
            set
            {
                m_ExecuteCommand = value;
                RaisePropertyChanged("ExecuteCommand");
            }
        }

        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                if (m_Title == value)
                {
                    return;
                }

                m_Title = value;
                RaisePropertyChanged(MenuCommand.TitlePropertyName);
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                if (m_Description == value)
                {
                    return;
                }

                m_Description = value;
                RaisePropertyChanged(MenuCommand.DescriptionPropertyName);
            }
        }

        /// <summary>
        /// A null icon is replaced by the default on read and stored, so this getter never returns
        /// null; setting null later brings the default back on the next read.
        /// </summary>
        public Uri Icon
        {
            get
            {
                if (m_Icon == null)
                    m_Icon = defaulMenuIcon;
                return m_Icon;
            }
            set
            {
                if (m_Icon == value)
                {
                    return;
                }

                m_Icon = value;
                RaisePropertyChanged(MenuCommand.IconPropertyName);
            }
        }

        /// <summary>
        /// Orders by the numeric MenuId; for example NetworkInfo (2) sorts before AddToContactlist
        /// (3).
        /// </summary>
        public int CompareTo(object obj)
        {
            MenuCommand mc = obj as MenuCommand;
            return ((int)this.Id).CompareTo((int)mc.Id);
        }
    }

    class MyContact
    {
    }

    internal static class GrpHelper
    {
        /// <summary>
        /// Extension test on a model contact: true when Groups.IsUserOrDefaultGroup accepts the
        /// contact's group id.
        /// </summary>
        public static bool IsUIContact(this Dalsavik.IM.Model.Domain.IContact value)
        {
            return Dalsavik.IM.Model.Domain.Groups.IsUserOrDefaultGroup(value.GroupId);
        }
    }
}
