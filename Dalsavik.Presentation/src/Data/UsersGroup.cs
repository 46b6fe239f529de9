/*
 * Models the group header rows of the contact list. UsersGroup holds display and expand flags and
 * the sort order, stores each group's expanded flag in GroupsSettings under the hash of its id,
 * and refreshes the shared contacts view whenever that flag changes. CustomUsersGroup wraps a
 * domain group: it mirrors the group's name, listens for rename and removal events until Dispose
 * detaches them, and sends renames and confirmed deletions to the server.
 */
namespace Dalsavik.Presentation.Data
{
    using Dalsavik.IM.Model.Domain;
    using System;
    using log4net;
    using GalaSoft.MvvmLight.Threading;
    using System.Linq;
    using GalaSoft.MvvmLight;
    using Dalsavik.Presentation.Messages;
    using Dalsavik.Presentation.Messages.Contents;
    using Dalsavik.IM.Model.Notifications;
    using Dalsavik.IM.Model.Exceptions;

    /// <summary>
    /// Header row in the contact list; ordered by Priority then Name, and its expanded state
    /// persists per group id hash.
    /// </summary>
    public class UsersGroup : ObservableObject, IDisposable , IComparable, Data.IContactListItemComparer
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UsersGroup));

        public const string DisplayHeaderPropertyName = "DisplayHeader";
        public const string IsEditablePropertyName = "IsEditable";
        public const string IsExpendedPropertyName = "IsExpanded";
        public const string IsHeaderExpandedPropertyName = "IsHeaderExpanded";
        public const string IsEmptyPropertyName = "IsEmpty";

        /// <summary>
        /// m_IsExpanded starts true, so a group with no stored setting opens expanded and the
        /// setter skips its save and refresh for a stored true.
        /// </summary>
        private bool          m_DisplayHeader = true;
        private bool          m_IsEditable;
        private bool          m_IsExpanded     = true;
        private bool          m_IsHeaderExpanded;
        private bool          m_IsEmpty;

       
        /// <summary>
        /// Protected so CustomUsersGroup can load or refresh the name without going through its
        /// overridden setter, which would send a rename to the server.
        /// </summary>
        protected string m_Name = "";
        public const string NamePropertyName = "Name";

        #region Constructors & Destructors

        public UsersGroup(GroupId id)
        {
            // Every group starts at priority 0; CompareTo puts lower values first, so only a group
            // whose Priority is raised later sorts after the rest.
            Priority = 0;
            Id         = id;
            m_IsEditable = false;
            // The initial value is overwritten by TryGetValue and is only read when a setting was
            // found.
            bool exp = true;
            // Falls back to expanded when no setting is stored; the flag is read through the
            // setter, so the refresh and save run here as well.
            if (Dalsavik.Presentation.Properties.GroupsSettings.Default.Expended.TryGetValue(Id.GetHashCode(), out exp))
            {
                // Since m_IsExpanded starts true, only a stored false gets past the setter's
                // equality check; that case saves the flag back and also needs
                // ViewModelLocator.Instance.Contacts to exist while the group is being built.
                this.IsExpanded = exp;
            }
        }

        #endregion Constructors & Destructors

        #region Properties

        public bool DisplayHeader
        {
            get
            {
                return m_DisplayHeader;
            }
            set
            {
                if (m_DisplayHeader == value)
                {
                    return;
                }

                m_DisplayHeader = value;
                RaisePropertyChanged(UsersGroup.DisplayHeaderPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this group can be edited.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return m_IsEditable;
            }
            set
            {
                if (m_IsEditable == value)
                {
                    return;
                }

                m_IsEditable = value;
                RaisePropertyChanged(UsersGroup.IsEditablePropertyName);
            }
        }

        #endregion Properties

        #region Implementation of IDisposable

        /// <summary>
        /// Does nothing here; CustomUsersGroup overrides it to detach its domain event handlers.
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion Implementation of IDisposable

        #region Implementation of IUsersGroup

        public GroupId Id
        {
            get;
            // Id's hash is the key for the saved expanded flag, so changing Id after construction
            // moves later saves to a different key.
            internal set;
        }

        public bool IsExpanded
        {
            get
            {
                return m_IsExpanded;
            }
            set
            {
                if (m_IsExpanded == value)
                {
                    return;
                }

                m_IsExpanded = value;
                RaisePropertyChanged(UsersGroup.IsExpendedPropertyName);
                // The stored key is the GroupId's hash, so ids that hash equally share one saved
                // setting.
                Dalsavik.Presentation.Properties.GroupsSettings.Default.Expended[Id.GetHashCode()] = m_IsExpanded;
                // CheckBeginInvokeOnUI runs the action at once on the UI thread and queues it
                // otherwise, so the setter may return before the view is refreshed.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // Collapsing or expanding changes which rows the list view shows, so the view
                    // is refreshed on the UI thread.
                    ViewModelLocator.Instance.Contacts.Contacts.Refresh();
                });
            }
        }

        public bool IsHeaderExpanded
        {
            get
            {
                return m_IsHeaderExpanded;
            }
            set
            {
                if (m_IsHeaderExpanded == value)
                {
                    return;
                }

                m_IsHeaderExpanded = value;
                RaisePropertyChanged(UsersGroup.IsHeaderExpandedPropertyName);
            }
        }

        /// <summary>
        /// Computed on every read by scanning all contacts, and it raises no change notification.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Reads c.Group.Id for each contact, so a contact whose Group is null makes this
                // getter throw NullReferenceException.
                var contCollect = from c in ViewModelLocator.Instance.ContactManager.Contacts
                                  where c.Group.Id.Equals(this.Id) select c;
                // Any stops at the first match; one contact in this group is enough to give false.
                bool b = !contCollect.Any();

                return b;
            }
        }

        #endregion Implementation of IUsersGroup

        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// Virtual so CustomUsersGroup can forward renames to the domain group.
        /// </summary>
        public virtual string Name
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
                RaisePropertyChanged(UsersGroup.NamePropertyName);
            }
        }

        #region IComparable Members

        /// <summary>
        /// Equal ids compare equal first; otherwise lower Priority comes first, with a name order
        /// between equal priorities. A non-group sorts before this one.
        /// </summary>
        public int CompareTo(object obj)
        {
            UsersGroup ug = obj as UsersGroup;
            if (ug == null)
                return 1;
            if (this.Id == ug.Id)
                return 0;
            // Example: two groups with priority 0 named "Family" and "Work" order by string
            // CompareTo, so "Family" comes first; priorities 0 and 1 put the 0 group first
            // whatever the names.
            if (this.Priority == ug.Priority)
                return this.Name.CompareTo(ug.Name);
            return this.Priority.CompareTo(ug.Priority);
        }

        #endregion

        public UsersGroup Group
        {
            // Returns itself, matching UIContact.Group, so code that reads Group works on either
            // kind of row.
            get { return this; }
        }

        /// <summary>
        /// Reads the field directly, bypassing the virtual Name getter.
        /// </summary>
        public string LabelKey { get { return m_Name; }}

        public int Priority
        {
            get;
            internal set;
        }


        /// <summary>
        /// Top level in the list tree; contacts are level 1.
        /// </summary>
        public int Level
        {
            get { return 0; }
        }
    }

    /// <summary>
    /// Group backed by a domain group service, with editing, renaming and removal allowed only for
    /// user groups.
    /// </summary>
    public class CustomUsersGroup : UsersGroup
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(UsersGroup));

        /// <summary>
        /// Set once by the constructor; its events are subscribed there and released in Dispose.
        /// </summary>
        private Dalsavik.IM.Model.Domain.IGroup m_GroupService;
        private GalaSoft.MvvmLight.Command.RelayCommand m_RemoveroupCommand;

        public CustomUsersGroup(Dalsavik.IM.Model.Domain.IGroup grp)
            : base(grp.Id)
        {
            m_GroupService = grp;
            // Goes through the setter, which raises PropertyChanged already during construction
            // when the value is true.
            this.IsEditable = Dalsavik.IM.Model.Domain.Groups.IsUserGroup(m_GroupService);
            // Written to the field because the overridden Name setter would send an UpdateName
            // request for the name just read from the server.
            m_Name = m_GroupService.Name;
            // These handlers keep this view model referenced from the domain group until Dispose
            // removes them.
            m_GroupService.OnNameUpdated += m_GroupService_OnNameUpdated;
            m_GroupService.OnRemoved += m_GroupService_OnRemoved;
        }

        public override void Dispose()
        {
            base.Dispose();
            if (m_GroupService != null)
            {
                m_GroupService.OnNameUpdated -= m_GroupService_OnNameUpdated;
                m_GroupService.OnRemoved -= m_GroupService_OnRemoved;
            }
        }
        /// <summary>
        /// Reads the new name from the service rather than the event args, and writes the field so
        /// no rename is sent back to the server.
        /// </summary>
        void m_GroupService_OnNameUpdated(object sender, NotificationEventArgs<StringNotification> e)
        {
            m_Name = m_GroupService.Name;
            RaisePropertyChanged(UsersGroup.NamePropertyName);
        }

        /// <summary>
        /// A removal announced by the domain group drops this view model from the group list
        /// without asking the user.
        /// </summary>
        void m_GroupService_OnRemoved(object sender, EventArgs e)
        {
            ViewModelLocator.Instance.Groups.RemoveGroup(this, true);
        }
        public GalaSoft.MvvmLight.Command.RelayCommand RemoveGroupCommand
        {
            get
            {
                // Created on first access and reused afterwards.
                return m_RemoveroupCommand
                       ?? (m_RemoveroupCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                       {
                           // Only user groups can be deleted; for others the command does nothing.
                           if (Dalsavik.IM.Model.Domain.Groups.IsUserGroup(m_GroupService))
                           {
                               UIContactsListMessage msg = new UIContactsListMessage();
                               msg.Content = new UITextMessageContent("Delete group",
                                    "Do you really want to remove " + Name + "? All contacts will be transfered in the default group");
                               DialogActionsMessage msgAction = DialogActionsMessage.YesNo;
                               // Runs when the user answers; only Yes sends the removal, any other
                               // answer leaves the group in place.
                               msgAction.Result = new System.Action<DialogActions>((res) =>
                               {
                                   if (res == DialogActions.Yes)
                                   {
                                       // The group leaves the list only after this asynchronous
                                       // call reports success; a failure leaves it visible with no
                                       // message.
                                       m_GroupService.Remove((r) =>
                                        {
                                            try
                                            {
                                                // Drops the group locally only after the server
                                                // confirms the removal.
                                                if (r.Success)
                                                    ViewModelLocator.Instance.Groups.RemoveGroup(this, true);
                                            }
                                            catch (IMException e)
                                            {
                                                _log.Info("RemoveroupCommand failed", e);
                                            }
                                            catch (Exception e)
                                            {
                                                _log.Error("RemoveroupCommand failed", e);
                                            }

                                        });
                                   }

                               });

                               // The removal request depends entirely on the dialog callback, so
                               // nothing is sent until ShowMessage gets an answer.
                               msg.MessageAction = msgAction;
                               msg.ShowMessage();
                           }
                       }));
            }
        }

        public override string Name
        {
            get
            {
                return m_Name;
            }
            // Optimistic rename: the name is shown at once and restored if the server rejects it;
            // system groups change only locally.
            set
            {
                // Kept so the failure callback can restore it. There is no equality check here, so
                // assigning the same name still raises PropertyChanged and, for a user group,
                // still sends UpdateName.
                string old = m_Name;
                m_Name = value;
                // With no service the new name is kept only locally.
                if (m_GroupService != null)
                {
                    if (Dalsavik.IM.Model.Domain.Groups.IsUserGroup(m_GroupService))
                    {
                        m_GroupService.UpdateName(value, (res) =>
                        {
                            try
                            {
                                // Example: renaming "Work" to "Office" shows "Office" at once; if
                                // the server reports failure, the callback restores "Work" and
                                // notifies again.
                                if (!res.Success)
                                {
                                    // Undo
                                    m_Name = old;
                                    RaisePropertyChanged(UsersGroup.NamePropertyName);
                                }
                            }
                            catch (IMException e)
                            {
                                _log.Info("UpdateName failed", e);
                            }
                            catch (Exception e)
                            {
                                _log.Error("UpdateName failed", e);
                            }

                        });
                    }
                }
                // Raised right after the request is sent, without waiting for the server's answer.
                RaisePropertyChanged(UsersGroup.NamePropertyName);
            }
        }
    }
}
