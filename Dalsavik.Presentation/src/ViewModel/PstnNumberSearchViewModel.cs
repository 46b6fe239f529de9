/*
 * Drives a step-by-step phone number picker as an ordered chain of PstnPhonesResults levels, each
 * one after the first built from the child selected in the level before it. A level reports a new
 * selection through UpdateChild, which trims the later levels, appends one for the new child
 * unless it is a leaf, and then recomputes the chosen number and the location path. The level list
 * is shared state guarded by _lock, and the additions made by both Load overloads are posted to
 * the UI thread through DispatcherHelper.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using System.Linq;
using Dalsavik.Presentation.Data;
using System.Collections.ObjectModel;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Results;

namespace Dalsavik.Presentation.ViewModel
{
    public class PstnNumberSearchViewModel : ViewModelBase
    {
        public const string LocationPropertyName = "Location";

        private IPstnPhoneSearchService m_pstnSearchService;

        internal IPstnPhoneSearchService PstnSearchService { get { return m_pstnSearchService; } }

        /// <summary>
        /// Ordered from the root level at index 0 to the deepest level; UpdateChild, RemoveNode and
        /// updateLocation all rely on index order being drill-down order.
        /// </summary>
        ObservableCollection<PstnPhonesResults> m_PhonesResult = new ObservableCollection<PstnPhonesResults>();

        public ObservableCollection<PstnPhonesResults> PhonesResult { get { return m_PhonesResult; } }


        public PstnNumberSearchViewModel(IPstnPhoneSearchService pstnSearchService)
        {
            m_pstnSearchService = pstnSearchService;
        }
        private object _lock = new object();
        /// <summary>
        /// Starts the chain with a root level for Guid.Empty at level 0; the Add runs at once when
        /// already on the UI thread and is queued otherwise.
        /// </summary>
        public void Load()
        {
            lock (_lock)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    m_PhonesResult.Add(GetPhone(Guid.Empty, 0));
                });
            }
        }

        private string m_Location = "";
        public string Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                if (m_Location == value)
                {
                    return;
                }
                m_Location = value;
                RaisePropertyChanged(LocationPropertyName);
            }
        }

        private PstnPhonesResults GetPhone(Guid id, int level)
        {
            return GetPhone(new PstnPhoneItem { NodeId = id, Level = level });
        }

        private PstnPhonesResults GetPhone(PstnPhoneItem node)
        {
            return new PstnPhonesResults(this, node);
        }

        /// <summary>
        /// Drops every level after res by removing at index + 1 until the list ends. For example,
        /// with four levels and res at index 1, index 2 is removed twice, since each removal shifts
        /// the next item down. If res is not in the list, IndexOf gives -1 and every level is
        /// removed.
        /// </summary>
        internal void UpdateChild(PstnPhonesResults res)
        {
            lock (_lock)
            {
                int index = m_PhonesResult.IndexOf(res);
                int i = index + 1;
                while (i < m_PhonesResult.Count)
                {
                    m_PhonesResult.RemoveAt(i);
                }
                if (res.SelectedChild != null && res.SelectedChild.IsLeaf == false)
                {
                    m_PhonesResult.Add(GetPhone(res.SelectedChild));
                }
            }
            // Runs after the lock is released; each recalculation takes the lock again.
            Update();
        }
        /// <summary>
        /// Removes res and every level after it. Unlike UpdateChild, it does nothing when res is
        /// absent and leaves SelectedPhone and Location unchanged.
        /// </summary>
        internal void RemoveNode(PstnPhonesResults res)
        {
            lock (_lock)
            {
                int index = m_PhonesResult.IndexOf(res);
                if (index == -1)
                {
                    return;
                }
                int i = index;
                while (i < m_PhonesResult.Count)
                {
                    m_PhonesResult.RemoveAt(i);
                }
            }
        }


        internal void Update()
        {
            updateSelectedPhone();
            updateLocation();
        }
        /// <summary>
        /// The last level decides the number: its selected child if there is one, otherwise its
        /// first phone. With no levels or no phones, both strings are empty. The properties are
        /// assigned after the lock is released.
        /// </summary>
        private void updateSelectedPhone()
        {
            string phoneNumber = "";
            string displayPhoneNumber = "";

            lock (_lock)
            {
                if (m_PhonesResult.Count() > 0)
                {
                    PstnPhonesResults result = m_PhonesResult.Last();
                    if (result.SelectedChild == null)
                    {
                        var phone = result.Phones.FirstOrDefault();
                        if (phone != null)
                        {
                            phoneNumber = phone.PhoneNumber;
                            displayPhoneNumber = phone.DisplayPhoneNumber;
                        }
                    }
                    else
                    {
                        phoneNumber = result.SelectedChild.PhoneNumber;
                        displayPhoneNumber = result.SelectedChild.DisplayPhoneNumber;
                    }
                }
            }
            SelectedPhone = phoneNumber;
            DisplaySelectedPhone = displayPhoneNumber;
        }
        private void updateLocation()
        {
            IEnumerable<string> locals;
            lock (_lock)
            {
                // This deferred query is enumerated twice, both times inside the lock. Selections
                // named A and B on two levels give "A / B". With no selections Location becomes
                // null, not the empty string it starts as.
                locals = m_PhonesResult.Where(e => e.SelectedChild != null).Select(e => e.SelectedChild.Name);
                if (locals.Count() > 0)
                {
                    Location = string.Join(" / ", locals);
                }
                else
                {
                    Location = null;
                }
            }
        }

        public const string SelectedPhonePropertyName = "SelectedPhone";

        private string m_SelectedPhone;


        public string SelectedPhone
        {
            get
            {
                return m_SelectedPhone;
            }
            set
            {
                if (m_SelectedPhone == value)
                {
                    return;
                }
                m_SelectedPhone = value;
                RaisePropertyChanged(SelectedPhonePropertyName);
            }
        }

        private PstnPhonesResults CreateNode(PhoneNode node)
        {
            var res = GetPhone(node.NodeId, node.Level);

            return res;
        }


        public const string DisplaySelectedPhonePropertyName = "DisplaySelectedPhone";

        private string m_DisplaySelectedPhone;


        public string DisplaySelectedPhone
        {
            get
            {
                return m_DisplaySelectedPhone;
            }
            set
            {
                if (m_DisplaySelectedPhone == value)
                {
                    return;
                }

                m_DisplaySelectedPhone = value;
                RaisePropertyChanged(DisplaySelectedPhonePropertyName);
            }
        }

        /// <summary>
        /// Rebuilds the chain along a given path: each node is loaded and selected in a level keyed
        /// by the previous node's id and level, and the first node uses Guid.Empty and 0. If the
        /// last node's IsLeaf is false, one more level is loaded from that node's id and level. An
        /// empty sequence only clears the list.
        /// </summary>
        public void Load(IEnumerable<PhoneNode> toLoad)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // Posted before the Adds below, so when queued it runs ahead of them.
                m_PhonesResult.Clear();
            });
            Guid id = Guid.Empty;
            int level = 0;
            bool isLeaf = false;
            foreach (PhoneNode node in toLoad)
            {
                var phones = new PstnPhonesResults(this);
                phones.LoadAndSelect(id, level, node);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    m_PhonesResult.Add(phones);
                });

                id = node.NodeId;
                level = node.Level;
                // True when the node just handled is not a leaf; only the last node's value
                // survives the loop.
                isLeaf = node.IsLeaf == false;
            }

            if (isLeaf)
            {
                var phones = new PstnPhonesResults(this);
                phones.Load(id, level);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    m_PhonesResult.Add(phones);
                });
            }
        }


    }
}
