/*
 * Keeps a map from user id to UIBaseContact, filled from the contact service and kept current by
 * its notifications. The constructor subscribes to service events and calls Load, and LoadTask
 * does the load work. LoadTask clears the map, waits for groups, then asks the service for
 * contacts. Its callback passes them to AddContacts, which queues work on loadDispatcher that
 * builds the entries under m_contactsLock, asks ProfilesLoader for profiles of UIContact entries
 * and raises the list and order events. m_ContactLoaded releases threads blocked in
 * WaitForContactLoaded, and a network reconnect message starts a fresh load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Tools.Threading;

namespace Dalsavik.Presentation.Data
{
    public class ContactManager : LoadableViewModelBase
    {
        /// <summary>
        /// Handlers log IMException at Info and any other exception at Error.
        /// </summary>
        private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ContactManager));
        #region Bindings Props

        public const string LoadInProgressPropertyName = "LoadInProgress";
        /// <summary>
        /// Starts true so the view shows loading until AddContacts or a failed load sets it to
        /// false.
        /// </summary>
        private bool m_LoadInProgress = true;

        public const string EmptyContactListPropertyName = "EmptyContactList";

        #endregion Bindings Props

        public event EventHandler OnContactListChanged;
        public event EventHandler OnContactOrderChanged;

        /// <summary>
        /// Keyed by UserID. Holds UIContact entries for the contact list and plain UIBaseContact
        /// entries for users known only by profile or id. Every read and write goes through
        /// m_contactsLock.
        /// </summary>
        private Dictionary<Guid, UIBaseContact> m_Contacts = new Dictionary<Guid, UIBaseContact>();
        /// <summary>
        /// Reset at the start of LoadTask and set when a load ends, fails or is skipped.
        /// </summary>
        private ManualResetEvent m_ContactLoaded = new ManualResetEvent(false);
        private IContactService m_contactService;
        private ProfilesLoader m_ProfilesLoader;
        /// <summary>
        /// AddContacts work and the loaded signal are both queued on this dispatcher, so the signal
        /// is queued after the contacts work.
        /// </summary>
        private CustomDispatcher loadDispatcher;
        private object m_contactsLock = new object();

        public ContactManager(Dalsavik.IM.API.IContactService contactService, ProfilesLoader profilesLoader)
        {
            m_contactService = contactService;
            m_ProfilesLoader = profilesLoader;
            // Gives the profile loader a reference back to this manager.
            m_ProfilesLoader.ContactManager = this;
            loadDispatcher = ViewModelLocator.Instance.ImageLoader.LoadDispatcher;
            m_contactService.OnSubscriptionAccepted += m_contactService_OnSubscriptionAccepted;
            m_contactService.OnContactRemoved += m_contactService_OnContactRemoved;
            m_contactService.OnContactsAdded += m_contactService_OnContactAdded;
            m_contactService.OnContactSuggested += m_contactService_OnContactSuggested;
            Messages.CoreStateMessage.Register(this, CoreStateChanged);
            // Runs last, so the service handlers and the reconnect handler are attached before the
            // first load starts.
            Load();
        }

        /// <summary>
        /// Detaches exactly the four service handlers attached in the constructor. The profile
        /// loader is shut down with false here and with true in Cleanup.
        /// </summary>
        protected override void RemoveEvent()
        {
            m_contactService.OnSubscriptionAccepted -= m_contactService_OnSubscriptionAccepted;
            m_contactService.OnContactRemoved -= m_contactService_OnContactRemoved;
            m_contactService.OnContactsAdded -= m_contactService_OnContactAdded;
            m_contactService.OnContactSuggested -= m_contactService_OnContactSuggested;
            m_ProfilesLoader.Shutdown(false);
            CoreStateMessage.UnRegister(this);
        }

        public FindUserByMail GetFinder()
        {
            return new FindUserByMail(m_contactService);
        }

        private void CoreStateChanged(CoreStateMessage msg)
        {
            // A reconnect reloads everything, and the reload first clears the map.
            if (msg.State == CoreState.NetworkReconnected)
            {
                this.Load();
            }
        }

        void m_contactService_OnContactAdded(object sender,
            NotificationEventArgs<ContactsNotification> e)
        {
            // Contacts from a notification take the same dispatcher path as a full load.
            AddContacts(e.Notification.Contacts);
        }

        void m_contactService_OnSubscriptionAccepted(object sender,
            NotificationEventArgs<SubscriptionReplyNotification> notif)
        {
            try
            {
                UIBaseContact c = AddContact(notif.Notification.Contact);
                m_ProfilesLoader.LoadProfile(c.UserID);
                // The accepted contact is shown in a dialog that offers only Ok.
                DialogActionsMessage message = DialogActionsMessage.Ok;
                UIContactsListMessage lm = new UIContactsListMessage()
                {
                    MessageAction = message,
                    Content = new Dalsavik.Presentation.Messages.Contents.UIContactMessageContent(c, Messages.Contents.UIContactMessageContent.ContactEvent.AcceptedInvitation),
                };
                lm.ShowMessage();
            }
            catch (IMException e)
            {
                _log.Info("OnSubscriptionReceived failed", e);
            }
            catch (Exception e)
            {
                _log.Error("OnSubscriptionReceived failed", e);
            }
        }

        void m_contactService_OnContactSuggested(object sender, NotificationEventArgs<ShortProfileNotification> e)
        {
            try 
            {
                // A suggested user may be unknown. This overload adds a plain UIBaseContact
                // without requesting its profile.
                UIBaseContact c = GetOrCreateContact(e.Notification.Profile);
                var message = DialogActionsMessage.InviteIgnore;
                // Only an Invite answer sends an invitation. Ignore does nothing.
                message.Result = (res) => 
                {
                    if(res == DialogActions.Invite)
                        InviteContact(c.UserID);
                };

                UIContactsListMessage lm = new UIContactsListMessage()
                {
                    MessageAction = message,
                    Content = new Messages.Contents.UIContactMessageContent(c, Messages.Contents.UIContactMessageContent.ContactEvent.SuggestedContact),
                };
                lm.ShowMessage();
            }
            catch (IMException ex)
            {
                _log.Info("OnSubscriptionReceived failed", ex);
            }
            catch (Exception ex)
            {
                _log.Error("OnSubscriptionReceived failed", ex);
            }
        }

        /// <summary>
        /// The null group check runs first, so reading GourpId.Type is reached only for contacts
        /// that have a group. SingleOrDefault throws if two Mail group contacts share the login.
        /// </summary>
        public bool IsInMailInvitation(string email)
        {
            lock (m_contactsLock)
            {
                return (from c in (from c in (from c in m_Contacts.Values where c.GourpId != null select c) where c.GourpId.Type == GroupType.Mail select c) where c.Login == email select c).SingleOrDefault() != null;
            }
        }

        /// <summary>
        /// Only entries that GrpHelper accepts become UIContact and get Contact_PropertyChanged, so
        /// only they can raise order changes.
        /// </summary>
        private UIBaseContact ContactFactory(IContact c)
        {
            UIBaseContact ret = null;
            if (GrpHelper.IsUIContact(c))
            {
                UIContact co = new UIContact(c);
                co.PropertyChanged += Contact_PropertyChanged;
                ret = co;
            }
            else
            {
                ret = new UIBaseContact(c);
            }
            return ret;
        }
        /// <summary>
        /// Runs the load work. It blocks the calling thread on the groups task before requesting
        /// contacts.
        /// </summary>
        protected override void LoadTask(CancellationToken token)
        {
            // The dictionary is cleared under m_contactsLock. It is also cleared before the session check,
            // so a load without a session leaves the list empty.
            lock (m_contactsLock)
            {
                m_Contacts.Clear();
                m_ContactLoaded.Reset();
            }
            if (ViewModelLocator.DalsavikSession == null)
            {
                m_ContactLoaded.Set();
                return;
            }
            
            _log.Info("Start load");
            ViewModelLocator.Instance.Groups.Load();
            // Blocks until the group load task completes, so contacts are requested only
            // afterwards.
            ViewModelLocator.Instance.Groups.LoadingTask.Wait();
            _log.Info("Groups loaded");
            // Set only after the session check. AddContacts or a failure in the callback sets it
            // back to false.
            LoadInProgress = true;

            // Cancellation is checked only here. Once the request is sent, the callback runs
            // regardless. The event is set so that waiters are not left blocked.
            if (token.IsCancellationRequested)
            {
                m_ContactLoaded.Set();
                _log.Error("CancellationRequested onload contacts");
                return;
            }
            m_contactService.LoadContacts((result) =>
            {
                // Records whether setting the event was handed to the dispatcher. The finally
                // block sets it directly only when it was not, so each path sets the event once.
                bool setQueued = false;
                try
                {
                    _log.Info("Users loaded");
                    // Reading result.Result can throw, and the catch blocks below handle that.
                    // ToList takes one copy that is used for both adding and counting.
                    List<IContact> contacts = result.Result.Contacts.ToList();
                    AddContacts(contacts);
                    // Queued behind the AddContacts work on the same dispatcher, so waiters are
                    // released after that work has been queued.
                    loadDispatcher.BeginInvoke(() => { m_ContactLoaded.Set(); }, DispatcherPriority.Normal);
                    setQueued = true;
                    _log.Info("Users proceed " + contacts.Count);
                }
                catch (IMException f)
                {
                    _log.Info("Load contacts failed", f);
                    LoadInProgress = false;
                }
                catch (Exception f)
                {
                    _log.Error("Load contacts failed", f);
                    LoadInProgress = false;
                }
                finally
                {
                    // Set whether loading succeeded or failed, so threads in WaitForContactLoaded
                    // are always released once the service replies and the contacts are added.
                    if (!setQueued)
                        m_ContactLoaded.Set();
                }
            });
        }

        /// <summary>
        /// Returns at once. The enumerable is read later on the dispatcher, so callers pass a
        /// materialized list.
        /// </summary>
        private void AddContacts(IEnumerable<IContact> contacts)
        {
            loadDispatcher.BeginInvoke(() => 
            {
                var addList = new List<UIBaseContact>();
                lock (m_contactsLock)
                {
                    foreach (IContact c in contacts)
                    {
                        // InternalAddContact requires the caller to hold m_contactsLock.
                        addList.Add(InternalAddContact(c));
                    }
                }
                
                // Profiles are requested only for UIContact entries. The events are raised after
                // the lock has been released.
                var ui = addList.Where(c => (c is UIContact)).ToList();
                m_ProfilesLoader.LoadProfiles(ui.Select(c => c.UserID));
                SendContactListChanged();
                SendContactOrderChanged();
                LoadInProgress = false;
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Caller must hold m_contactsLock. An existing entry is kept only if it is already in the
        /// contact list and the new contact is a UI contact. Otherwise it is replaced, so a plain
        /// UIBaseContact made by GetOrCreateContact becomes a UIContact when that user appears in
        /// the list.
        /// </summary>
        private UIBaseContact InternalAddContact(IContact contact)
        {
            UIBaseContact tmpVar;
            bool bFound = m_Contacts.TryGetValue(contact.UserId, out tmpVar);
            if (bFound)
            {
                if (tmpVar.IsInContactList && GrpHelper.IsUIContact(contact))
                    return tmpVar;
                m_Contacts.Remove(tmpVar.UserID);
            }

            tmpVar = ContactFactory(contact);
            m_Contacts.Add(tmpVar.UserID, tmpVar);
            return tmpVar;
        }

        /// <summary>
        /// Returns an existing UIContact unchanged. Otherwise it replaces any plain entry with a
        /// new UIContact, raises the list changed event and loads its profile, all while holding
        /// the lock. GetContact takes the same lock again, which Monitor allows on the same thread.
        /// </summary>
        public UIContact AddKnowContact(IContact contact)
        {
            lock (m_contactsLock)
            {
                UIContact tmpVar = GetContact(contact.UserId) as UIContact;
                UIContact c;
                if (tmpVar != null)
                {
                    c = tmpVar;
                    return c;
                }


                m_Contacts.Remove(contact.UserId);
                c = new UIContact(contact);
                c.PropertyChanged += Contact_PropertyChanged;
                m_Contacts.Add(c.UserID, c);
                SendContactListChanged();
                m_ProfilesLoader.LoadProfiles(new List<Guid>() { c.UserID });
                return c;
            }
        }

        /// <summary>
        /// Synchronous counterpart of AddContacts. It runs on the calling thread and raises both
        /// events there.
        /// </summary>
        private UIBaseContact AddContact(IContact contact)
        {
            UIBaseContact c;
            lock (m_contactsLock)
            {
                c = InternalAddContact(contact);
            }
            if (c is UIContact)
            {
                m_ProfilesLoader.LoadProfile(c.UserID);
            }

            SendContactListChanged();
            SendContactOrderChanged();
            return c;
        }

        public void WaitForContactLoaded()
        {
            // Waits at most one minute. The WaitOne result is dropped, so a timeout and a finished
            // load look the same to the caller.
            m_ContactLoaded.WaitOne(TimeSpan.FromMinutes(1));
        }

        public UIBaseContact GetContact(Guid ID)
        {
            UIBaseContact ret = null;
            lock (m_contactsLock)
            {
                m_Contacts.TryGetValue(ID, out ret);
            }
            return ret;
        }

        public UIContact GetUIContact(Guid ID)
        {
            UIBaseContact ret = GetContact(ID);
            return ret as UIContact;
        }

        public UIBaseContact GetContact(IBaseProfile profile)
        {
            return GetContact(profile.UserId);
        }

        /// <summary>
        /// Unlike the Guid overload, this does not request a profile for a new entry.
        /// </summary>
        public UIBaseContact GetOrCreateContact(IBaseProfile profile)
        {
            UIBaseContact c = null;
            lock (m_contactsLock)
            {
                c = GetContact(profile.UserId);
                if (c == null)
                {
                    c = new UIBaseContact(profile); 
                    m_Contacts.Add(c.UserID, c);
                }
            }
            return c;
        }

        /// <summary>
        /// ids is a lazy query that is evaluated again at each use. Existing entries come first in
        /// the result, followed by new ones. profiles must not repeat a missing UserId, because the
        /// second Add of that key would throw. No profile load is started here.
        /// </summary>
        public IEnumerable<UIBaseContact> GetOrCreateContacts(IEnumerable<IBaseProfile> profiles)
        {
            List<UIBaseContact> ret = null;
            lock (m_contactsLock)
            {
                var ids = profiles.Select(p => p.UserId);
                ret = m_Contacts.Values.Where(c => ids.Contains(c.UserID)).ToList();
                var existingID = m_Contacts.Keys.ToArray();
                var missingIds = ids.Where(id => !existingID.Contains(id));
                var missings = profiles.Where(p => missingIds.Contains(p.UserId));
                foreach (var c in missings)
                {
                    var nc = new UIBaseContact(c);
                    ret.Add(nc);
                    m_Contacts.Add(nc.UserID, nc);
                }
            }

            return ret;
        }

        public IEnumerable<UIBaseContact> GetOrCreateContacts( IEnumerable<Guid> ids)
        {
            List<UIBaseContact> ret = null;
            IEnumerable<Guid> missingIds = null;
            lock (m_contactsLock)
            {
                ret = m_Contacts.Values.Where(c => ids.Contains(c.UserID)).ToList();
                var existingID = m_Contacts.Keys.ToArray();
                // Lazy query over a fixed snapshot of keys, so later evaluations outside the lock
                // give the same ids. For example, if the map holds A and ids is [A, B], ret is [A,
                // B] and only B goes to LoadProfiles.
                missingIds = ids.Where(id => !existingID.Contains(id));
                foreach (var c in missingIds)
                {
                    var nc = new UIBaseContact(c);
                    ret.Add(nc);
                    m_Contacts.Add(c, nc);
                }
            }
            if (missingIds != null && missingIds.Any())
                m_ProfilesLoader.LoadProfiles(missingIds);
            return ret;
        }

        public UIBaseContact GetOrCreateContact(Guid id)
        {
            UIBaseContact ret = null;
            lock (m_contactsLock)
            {
                // Scans every value rather than using the key lookup. SingleOrDefault returns null
                // when the id is absent.
                ret = m_Contacts.Values.Where(c => c.UserID == id).SingleOrDefault();
                if (ret == null)
                {
                    ret = new UIBaseContact(id);
                    m_Contacts.Add(id, ret);
                    // The profile request for a new id is started while the lock is still held.
                    m_ProfilesLoader.LoadProfile(id);
                }
            }
            return ret;
        }

        internal IContactService ContactService
        {
            get { return m_contactService; }
        }

        public void InviteContact(Guid ID)
        {
            // The service adds the contact, then the callback adds the returned contact here,
            // which raises both events.
            m_contactService.AddContact(ID, (res) =>
            {
                try
                {
                    AddContact(res.Result.Contact);
                }
                catch (IMException f)
                {
                    _log.Info("Load contacts failed", f);
                }
                catch (Exception f)
                {
                    _log.Error("Load contacts failed", f);
                }
            });
        }

        public void RemoveContact(UIBaseContact c)
        {
            lock (m_contactsLock)
            {
                m_Contacts.Remove(c.UserID);
            }
            // Only removing a UIContact unhooks the handler and raises the list changed event.
            if (c is UIContact)
            {
                c.PropertyChanged -= Contact_PropertyChanged;
                SendContactListChanged();
            }
        }
        #region events

        void m_contactService_OnContactRemoved(object sender, NotificationEventArgs<GuidNotification> e)
        {
            UIBaseContact c = null;
            lock (m_contactsLock)
            {
                if (m_Contacts.TryGetValue(e.Notification.Guid, out c))
                {
                    // Called while holding the lock. RemoveContact takes the same lock again,
                    // which Monitor allows on the same thread.
                    RemoveContact(c);
                }
            }
        }

        #endregion

        internal void RefreshPriority(bool use)
        {
            UIBaseContact[] values;
            lock (m_contactsLock)
            {
                // Copies the values under the lock, then refreshes each contact outside it.
                values = m_Contacts.Values.ToArray();
            }
            foreach (var c in values)
            {
                c.RefreshPriority(use);
            }
        }

        internal void SendContactListChanged()
        {
            // Listeners receive null as the event args.
            if (OnContactListChanged != null)
                OnContactListChanged(this, null);
        }

        internal void SendContactOrderChanged()
        {
            if (OnContactOrderChanged != null)
                OnContactOrderChanged(this, null);
        }

        #region Bindings Properties

        public bool LoadInProgress
        {
            get
            {
                return m_LoadInProgress;
            }

            set
            {
                // Raises the change even when the value is unchanged, unlike EmptyContactList.
                m_LoadInProgress = value;
                RaisePropertyChanged(LoadInProgressPropertyName);
            }
        }

        bool m_EmptyContactList = false;
        public bool EmptyContactList
        {
            get { return m_EmptyContactList; }
            set
            {
                if (m_EmptyContactList == value)
                    return;
                m_EmptyContactList = value;
                RaisePropertyChanged(EmptyContactListPropertyName);
            }
        }

        #endregion Bindings Properties

        public bool IsUserInContacts(Guid ID)
        {
            return GetContact(ID) != null;
        }

        void Contact_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null property name, meaning all properties changed, triggers a reorder only when
            // no load is running. Group or Presence changes always trigger one.
            if (!m_LoadInProgress && e.PropertyName == null)
            {
                SendContactOrderChanged();
            }
            else if (e.PropertyName == "Group" || e.PropertyName == "Presence")
            {
                SendContactOrderChanged();
            }
        }

        public void ResetConference()
        {
            // Iterates a copied array, so changes to the map during the loop do not affect it.
            foreach (var c in Contacts)
            {
                c.CanInvite = true;
            }
        }

        public IEnumerable<UIContact> Contacts
        {
            get
            {
                lock (m_contactsLock)
                {
                    // ToArray runs inside the lock, so callers enumerate a copy.
                    return (from c in m_Contacts.Values where c is UIContact select (UIContact)c).ToArray();
                }
            }
        }

        public override void Cleanup()
        {
            // Shuts down the profile loader before clearing the map. The list changed event is
            // raised while the lock is still held.
            m_ProfilesLoader.Shutdown(true);
            lock (m_contactsLock)
            {
                m_Contacts.Clear();
                SendContactListChanged();
            }
        }
    }
}
