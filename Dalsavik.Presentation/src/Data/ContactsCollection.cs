/*
 * Keeps a bindable list of UI contacts built from a set of user ids, resolved through the shared
 * contact manager taken from the view-model locator. SetIds or SetProfiles store the ids, and the
 * list is then rebuilt on the UI thread: handlers are detached from the old contacts, the items
 * are cleared, and each non-null contact is added and subscribed. A change to the manager's
 * contact list, or to a contact's "HaveAvatar" property, triggers a full rebuild, while an order
 * change only re-announces Names. One lock guards the id list and the items between background
 * callers and the UI-thread rebuilds.
 */
using GalaSoft.MvvmLight.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Dalsavik.IM.Model.Domain;
using Dalsavik.Presentation.Tools;
using System.Threading;
using Castle.Windsor;
using Castle.Core.Internal;

namespace Dalsavik.Presentation.Data
{
    /// <summary>
    /// Class for a collection of Users
    /// </summary>
	public class ContactsCollection : BindingList<UIBaseContact>, IDisposable, INotifyPropertyChanged
	{
        #region Constants

        public const string NamesPropertyName = "Names";

        #endregion

        #region Fields

        /// <summary>
        /// Guards m_ids in SetProfiles and the item list in the rebuilds, in Names and in Dispose.
        /// </summary>
        private object _lock = new object();

        private IEnumerable<Guid> m_ids;

        private ContactManager m_contactsManager;

        #endregion

        #region Constructors/Finalyzers

        /// <summary>
        /// Default constructor
        /// </summary>
        public ContactsCollection() : base()
        {
            // The manager's events hold references to this collection until Dispose unsubscribes
            // them.
            m_contactsManager = ViewModelLocator.Instance.ContactManager;

            m_contactsManager.OnContactOrderChanged += m_contactsManager_OnContactOrderChanged;
            m_contactsManager.OnContactListChanged += m_contactsManager_OnContactListChanged;
        }

        public ContactsCollection(IEnumerable<Guid> ids) : this()
        {
            SetIds(ids);
        }

        private void m_contactsManager_OnContactListChanged(object sender, EventArgs e)
        {
            this.RefreshList();
        }

        private void m_contactsManager_OnContactOrderChanged(object sender, EventArgs e)
        {
            this.RaisePropertyChanged(NamesPropertyName);
        }

        #endregion


        public void SetIds(IEnumerable<Guid> ids)
        {
            m_ids = ids;
            RefreshList();
        }

        public void SetProfiles(IEnumerable<IShortProfile> profiles)
        {
            lock (_lock)
            {
                //Lock to prevent other thread launching this code while one is already called
                List<Guid> newIds = profiles.Select(p => p.UserId).ToList();

                //Nothing to do if the id list is unchanged
                if (m_ids != null)
                {
                    // Counts the old ids that appear in the new list. For example, old {A,B} and
                    // new [B,A] give found 2, which equals both counts, so no rebuild happens; a
                    // difference in order alone never causes a rebuild.
                    int found = m_ids.Count(i => newIds.Contains(i));
                    if (found == m_ids.Count() && found == newIds.Count)
                    {
                        return;
                    }
                }

                //Save id list
                m_ids = newIds;
                // Contacts are resolved on the calling thread while the lock is held, so the
                // queued UI step adds this snapshot rather than reading m_ids again.
                var contacts = m_contactsManager.GetOrCreateContacts(profiles).ToList();

                // The whole rebuild is queued to the UI thread as one step, in call order.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    // When the caller is already on the UI thread, CheckBeginInvokeOnUI runs this
                    // callback inline under the outer lock. Monitor locks are reentrant, so this
                    // does not block.
                    lock (_lock)
                    {
                        // Handlers are removed before clearing, so contacts that have left the
                        // list can no longer trigger rebuilds.
                        this.RemoveContactsEvent();
                        this.ClearItems();

                        foreach (var contact in contacts)
                        {
                            if (contact != null)
                            {
                                this.Add(contact);
                                contact.PropertyChanged += Contact_PropertyChanged;
                            }
                        }
                    }

                    //And update names
                    RaisePropertyChanged(NamesPropertyName);
                });
            }
            
        }

        public bool HasContacts
        {
            get
            {
                // Reads the stored ids rather than the items, so the result can change before the
                // queued rebuild runs. Ids must have been set first.
                return m_ids.Any();
            }
        }

        private void RefreshList()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                lock (_lock)
                {
                    this.RemoveContactsEvent();
                    this.ClearItems();
                    // m_ids is read when the callback runs, so if several refreshes are queued,
                    // each one uses the latest ids.
                    foreach (var contact in m_contactsManager.GetOrCreateContacts(m_ids))
                    {
                        if (contact != null)
                        {
                            this.Add(contact);
                            contact.PropertyChanged += Contact_PropertyChanged;
                        }
                    }
                }

                RaisePropertyChanged(NamesPropertyName);
            });
            
        }

        void Contact_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the avatar flag forces a rebuild; every other property change is ignored.
            if (e.PropertyName == "HaveAvatar")
            {
                this.RefreshList();
            }
        }

        private void RemoveContactsEvent()
        {
            this.ForEach(c => {
                c.PropertyChanged -= this.Contact_PropertyChanged;
            });
        }

        public string Names
        {
            get
            {
                List<string> resLabels;
                string resString;
                lock (_lock)
                {
                    // Blank nicknames are skipped and the rest are sorted. For example, "Zoe", " "
                    // and "Ann" give "Ann, Zoe".
                    resLabels = this.Where(c => !String.IsNullOrWhiteSpace(c.NickName)).Select(c => c.NickName).OrderBy(c => c).ToList();
                }

                resString = string.Join(", ", resLabels);
                return resString;

            }
        }

        public void Dispose()
        {
            // Unlike the rebuilds, this clears the items immediately on the calling thread, not
            // through the dispatcher.
            lock (_lock)
            {
                RemoveContactsEvent();
                ClearItems();
            }

            m_contactsManager.OnContactOrderChanged -= m_contactsManager_OnContactOrderChanged;
            m_contactsManager.OnContactListChanged -= m_contactsManager_OnContactListChanged;
            // After this, any later refresh that reaches the manager will fail on the null
            // reference.
            m_contactsManager = null;
        }

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifying Property Changed
        /// </summary>
        /// <param name="ppte">name of the property having its value changed</param>
        private void RaisePropertyChanged(string ppte)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(ppte));
            }
        }

        #endregion
    }
}
