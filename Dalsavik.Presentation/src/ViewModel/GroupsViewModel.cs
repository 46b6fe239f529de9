/*
 * Keeps the client's contact groups in one dictionary keyed by group id, and reports each change
 * through OnGroupsChanged with Add or Remove collection-change arguments. Groups arrive by three
 * paths. The initial load blocks until the service callback has added the server's groups plus the
 * Demo and Received groups. The service's new-group event adds groups as they appear, and the
 * add-group command adds the group returned by the service. Each path passes through PrepareGroup,
 * which names and ranks special groups and drops ids that are neither user nor default groups.
 * Dictionary inserts go through the UI dispatcher helper, and removal and lookups take m_Lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Notifications;

using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Tools;

using log4net;
using GalaSoft.MvvmLight.Command;
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using Dalsavik.IM.Model.Results;
using System.ComponentModel;
using Dalsavik.Presentation.Enums;
using Dalsavik.Tools.Threading;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Presentation.Properties;

using DomainGroups = Dalsavik.IM.Model.Domain.Groups;


namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Maps an int key to an expanded flag; the constructor stores an empty one in settings when
    /// none exists yet.
    /// </summary>
    public class GroupExpandState : SerializableDictionary<int, bool> { }

    public class GroupsViewModel : LoadableViewModelBase
    {
        public event NotifyCollectionChangedEventHandler OnGroupsChanged;

         /// <summary>
         /// Raises OnGroupsChanged synchronously on the caller's thread and does nothing when no
         /// handler is attached.
         /// </summary>
         void SendOnGroupsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (OnGroupsChanged != null)
                OnGroupsChanged(this, e);
        }

        /// <summary>
        /// Implements the service.
        /// </summary>
        private IGroupService m_GroupService;


        /// <summary>
        /// Taken around m_Groups by the batch add, by id-based removal and by both lookup methods.
        /// </summary>
        private Object m_Lock = new object();

        /// <summary>
        /// The m_ groups.
        /// </summary>
        private Dictionary<GroupId, UsersGroup> m_Groups = new Dictionary<GroupId, UsersGroup>();

     

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupsViewModel" /> class.
        /// </summary>
        /// <param name="groupService">The service.</param>
        public GroupsViewModel(IGroupService groupService)
        {
            m_GroupService = groupService;

            // Settings may hold no expand state yet, so an empty map is stored before anything
            // reads it.
            if (GroupsSettings.Default.Expended == null)
            {
                GroupsSettings.Default.Expended = new GroupExpandState();
            }
            
            // Detached again in RemoveEvent; groups pushed by the service come in through
            // AddGroup(IGroup).
            m_GroupService.OnNewGroup += m_GroupService_OnNewGroup;
        }

       


        /// <summary>
        /// Removes the event.
        /// </summary>
        protected override void RemoveEvent()
        {
            m_GroupService.OnNewGroup -= m_GroupService_OnNewGroup;
            // Only groups still in the dictionary are detached; a group removed through
            // RemoveGroup(UsersGroup) has already dropped its handler there.
            foreach (UsersGroup grp in Groups.Values)
            {
                grp.PropertyChanged -= grp_PropertyChanged;
            }
        }

        /// <summary>
        /// Handles the OnNewGroup event of the m_GroupService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="evt">The <see cref="GroupNotification" /> instance containing the event data.</param>
        private void m_GroupService_OnNewGroup(object sender, NotificationEventArgs<GroupNotification> e)
        {
            AddGroup(e.Notification.Group);
        }

        /// <summary>
        /// Gets the groups.
        /// </summary>
        /// <value>The groups.</value>
        public Dictionary<GroupId, UsersGroup> Groups
        {
            get
            {
                return m_Groups;
            }
        }

        /// <summary>
        /// Adds the group.
        /// </summary>
        /// <param name="grp">The GRP.</param>
        private void AddGroup(UsersGroup grp)
        {
            // A rejected group is neither stored nor announced.
            if (!PrepareGroup(grp))
            {
                return;
            }

            // An id already present keeps its existing instance, yet the Add event below is still
            // raised with the new one.
            UIDispatcherHelper.CheckInvokeOnUI(() =>
            {
                if (!m_Groups.ContainsKey(grp.Id))
                {
                    m_Groups.Add(grp.Id, grp);
                }
            });
            
            List<UsersGroup> lst = new List<UsersGroup>();
            lst.Add(grp);
            SendOnGroupsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, lst));
        }

        /// <summary>
        /// Adds the group.
        /// </summary>
        /// <param name="grp">The GRP.</param>
        private void AddGroup(IGroup grp)
        {
            // Wrapping in CustomUsersGroup makes PrepareGroup skip its Received and Demo branch,
            // so service groups with those ids must pass IsUserOrDefaultGroup.
            AddGroup(new CustomUsersGroup(grp));
        }

        /// <summary>
        /// Returns whether the group may be stored. The Default id gets a fixed name, no header and
        /// priority -1, and returns before the Name handler is attached. A plain UsersGroup with
        /// the Received (-2) or Demo (-4) id also returns early without the handler. Any other id
        /// must pass IsUserOrDefaultGroup, and only those groups get the Name-change handler. For
        /// example, a CustomUsersGroup carrying the Received id skips the middle branch and is kept
        /// only if IsUserOrDefaultGroup accepts it.
        /// </summary>
        private bool PrepareGroup(UsersGroup grp)
        {
            if (grp.Id == DomainGroups.Default)
            {
                grp.Name = "Default group";
                grp.DisplayHeader = false;
                grp.Priority = -1;
                return true;
            }

            // We avoid this for the user groups to avoid infinite recurtion since Contact no longer exist
            if (!(grp is CustomUsersGroup))
            {

                if (grp.Id == DomainGroups.Received)
                {
                    grp.Name = "Pending Invitations";
                    grp.DisplayHeader = false;
                    grp.Priority = -2;
                    return true;
                }

                if (grp.Id == DomainGroups.Demo)
                {
                    grp.Name = "Demo";
                    grp.Priority = -4;
                    grp.DisplayHeader = false;
                    return true;
                }
            }

            if (!DomainGroups.IsUserOrDefaultGroup(grp.Id))
            {
                return false;
            }
            grp.PropertyChanged += grp_PropertyChanged;
            return true;
        }

        void grp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
                // A rename is announced as an Add with an empty list, so listeners get a change
                // signal without any new item.
                if (e.PropertyName == "Name")
            SendOnGroupsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new List<UsersGroup>()));
         }

        /// <summary>
        /// Adds the groups.
        /// </summary>
        /// <param name="grps">The GRPS.</param>
        public void AddGroups(List<UsersGroup> grps)
        {
            List<UsersGroup> lst = new List<UsersGroup>();
            // Preparation runs on the calling thread before dispatch, so the Name handler is
            // attached even to groups whose ids turn out to be duplicates.
            foreach (UsersGroup g in grps)
            {
                if (PrepareGroup(g))
                {
                    lst.Add(g);
                }
            }

            // One event covers the whole batch; an empty or fully rejected batch raises nothing.
            if (lst.Count>0)
            {
                UIDispatcherHelper.CheckInvokeOnUI(() =>
                {
                    lock (m_Lock)
                    {
                        foreach(UsersGroup g in lst)

                        {
                            if (!m_Groups.ContainsKey(g.Id))
                            {
                                m_Groups.Add(g.Id, g);
                            }
                        }
                    }
                });

                SendOnGroupsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, lst));
            }
        }

        /// <summary>
        /// Adds the groups.
        /// </summary>
        /// <param name="grps">The GRPS.</param>
        void AddGroups(IEnumerable<IGroup> grps)
        {
            // Both the wrapping and the call to the list overload run through the UI dispatcher
            // helper.
            UIDispatcherHelper.CheckInvokeOnUI(() =>
            {
                List<UsersGroup> ugroups = new List<UsersGroup>();
                foreach (IGroup group in grps)
                {
                    ugroups.Add(new CustomUsersGroup(group));
                }
                AddGroups(ugroups);
            });
        }

        /// <summary>
        /// Removes the group.
        /// </summary>
        /// <param name="id">The id.</param>
        private void RemoveGroup(GroupId id)
        {
            UsersGroup group = null;
            // The Remove event is raised while the lock is held, so its handlers run inside it; an
            // unknown id changes nothing and raises nothing.
            lock (m_Lock)
            {
                if (m_Groups.TryGetValue(id, out group))
                {
                    m_Groups.Remove(id);
                    List<UsersGroup> lst = new List<UsersGroup>();
                    lst.Add(group);
                    SendOnGroupsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,lst));
                }
            }
      
        }

        /// <summary>
        /// Loads the task.
        /// </summary>
        /// <param name="token">The token.</param>
        protected override void LoadTask(CancellationToken token)
        {
            // LoadTask waits on this event until the service callback has run; the finally block
            // sets it even when the callback throws, so the wait is released.
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            m_GroupService.LoadGroups((res) =>
            {
                try
                {
                    // Reading res.Result can throw. An IMException is logged at Info level and
                    // anything else at Error, and groups added before the throw stay in the
                    // dictionary.
                    List<IGroup> groups = res.Result.Groups.ToList();
                    AddGroups(groups);
                    // Built as plain UsersGroup so that PrepareGroup gives them their fixed names
                    // and priorities of -4 and -2.
                    AddGroup(new UsersGroup(DomainGroups.Demo));
                    AddGroup(new UsersGroup(DomainGroups.Received));

                }
                catch (IMException ex)
                {
                   _log.Info("LoadTask failed", ex);
                }
                catch (Exception e)
                {
                   _log.Error("LoadTask failed", e);
                }
                finally
                {
                   autoEvent.Set();
                }
            });

            autoEvent.WaitOne();
        }

        /// <summary>
        /// Gets the group.
        /// </summary>
        /// <param name="Id">The id.</param>
        /// <returns>IGroup.</returns>
        public UsersGroup GetGroup(GroupId Id)
        {
            UsersGroup user;
            lock (m_Lock)
            {
                m_Groups.TryGetValue(Id, out user);
            }
            return user;
        }
        
        /// <summary>
        /// Removes the group.
        /// </summary>
        /// <param name="grp">The GRP.</param>
        /// <param name="clean">if set to <c>true</c> [clean].</param>
        public void RemoveGroup(UsersGroup grp, bool clean = false)
        {
            // Detached first so that later renames of the removed group raise no change event.
            grp.PropertyChanged -= grp_PropertyChanged;

            RemoveGroup(grp.Id);
            if (clean)
            {
                // With clean set, contacts whose group is this instance move to the Default group
                // without notification. The query runs lazily during the loop, and the indexer
                // throws KeyNotFoundException if Default is absent.
                IEnumerable<UIContact> contacts = ViewModelLocator.Instance.ContactManager.Contacts.Where(u => u.Group == grp);
                UsersGroup groupToPut = m_Groups[DomainGroups.Default];
                foreach (UIContact u in contacts)
                {
                    u.SetGroupWithoutNotif(groupToPut);
                }
            }
        }

        /// <summary>
        /// Gets the group.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>IGroup.</returns>
        private UsersGroup getGroup(GroupId key)
        {
            UsersGroup group = null;
            lock (m_Lock)
            {
                m_Groups.TryGetValue(key, out group);
            }
            return group;
        }

        /// <summary>
        /// Gets the default.
        /// </summary>
        /// <value>The default.</value>
        internal UsersGroup Default
        {
            get
            {
                // The lookup result is cached only once it is non-null, so a miss is retried on
                // the next read. A cached group keeps being returned even after it leaves the
                // dictionary.
                if (m_Default == null)
                {
                    m_Default = getGroup(DomainGroups.Default);
                }
                return m_Default;
            }
        }

        /// <summary>
        /// Gets the recived group.
        /// </summary>
        /// <value>The recived group.</value>
        internal UsersGroup RecivedGroup
        {
            get
            {
                // Same caching rule as Default.
                if (m_RecivedGroup == null)
                {
                    m_RecivedGroup = getGroup(DomainGroups.Received);
                }
                return m_RecivedGroup;
            }
        }


        /// <summary>
        /// Gets the demo group.
        /// </summary>
        /// <value>The demo group.</value>
        internal UsersGroup DemoGroup
        {
            get
            {
                // Same caching rule as Default.
                if (m_DemoGroup == null)
                {
                    m_DemoGroup = getGroup(DomainGroups.Demo);
                }
                return m_DemoGroup;
            }
        }

        private UsersGroup m_Default;
        private UsersGroup m_RecivedGroup;
        private UsersGroup m_DemoGroup;


        /// <summary>
        /// Gets the s_ add group command.
        /// </summary>
        /// <value>The s_ add group command.</value>
        public RelayCommand<String> AddGroupCommand
        {
            get
            {
                // Created on first read and reused afterwards. The group name goes to the service,
                // and its callback adds the returned group through AddGroup. An IMException is
                // logged at Info level and other failures at Error.
                return m_AddGroupCommand ?? (m_AddGroupCommand = new RelayCommand<string>(group =>
                {
                    m_GroupService.AddGroup(group, result =>
                    {
                        try
                        {
                            AddGroup(result.Result.Group);
                        }
                        catch (IMException ex)
                        {
                            _log.Info("AddGroup failed", ex);
                        }
                        catch (Exception e)
                        {
                            _log.Error("AddGroup failed", e);
                        }
                    });

                }));
            }
        }
        private RelayCommand<String> m_AddGroupCommand;
        private static ILog _log = LogManager.GetLogger(typeof(GroupsViewModel));


    }
}
