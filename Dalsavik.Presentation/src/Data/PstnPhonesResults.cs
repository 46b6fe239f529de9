/*
 * Models one level of a PSTN phone-number tree: PstnPhoneItem is a flattened node, and
 * PstnPhonesResults holds the children of one level fetched through the owner's PstnSearchService.
 * Load rebuilds the Phones list and preselects a node; LoadAndSelect shows a known node first and
 * then fills its siblings around it. Selecting a child records it and asks the owning
 * PstnNumberSearchViewModel to update, and a failed Load makes the owner remove this level. Every
 * change to Phones runs through DispatcherHelper so the bound collection is modified on the UI
 * thread.
 */
#region USINGS
using System;
using System.Linq;
using Dalsavik.IM.API;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model;
using Dalsavik.Presentation.Tools;
#endregion

namespace Dalsavik.Presentation.Data
{
    /// <summary>
    /// Copy of a PhoneNode's fields; NodeId and Level are passed back to the service when the
    /// node's children are loaded.
    /// </summary>
    public class PstnPhoneItem
    {
        public Guid NodeId { get; internal set; }
        public string Name { get; internal set; }
        public string PhoneNumber { get; internal set; }
        public string DisplayPhoneNumber { get; internal set; }
        internal int Level { get; set; }
        public bool IsLeaf { get; internal set; }
    }

    public class PstnPhonesResults : ObservableObject
    {
        public const string PhoneTypeNamePropertyName = "PhoneTypeName";
        public const string SelectedChildPropertyName = "SelectedChild";

        private string m_PhoneTypeName;
        private PstnNumberSearchViewModel m_pstnModel;

        private PstnPhoneItem m_SelectedChild;


        public string PhoneTypeName
        {
            get
            {
                return this.m_PhoneTypeName;
            }
            set
            {
                if (this.m_PhoneTypeName == value)
                {
                    return;
                }

                this.m_PhoneTypeName = value;
                RaisePropertyChanged(PhoneTypeNamePropertyName);
            }
        }


        /// <summary>
        /// Bound list of the nodes at this level; every change to it is made inside a
        /// CheckBeginInvokeOnUI call.
        /// </summary>
        private ObservableCollection<PstnPhoneItem> m_phones = new ObservableCollection<PstnPhoneItem>();

        internal PstnPhonesResults(PstnNumberSearchViewModel pstnModel)
        {
            m_pstnModel = pstnModel;
        }
        /// <summary>
        /// Loading starts here and results arrive asynchronously after the constructor returns.
        /// </summary>
        internal PstnPhonesResults(PstnNumberSearchViewModel pstnModel, PstnPhoneItem node)
            : this(pstnModel)
        {
            Load(node);
        }

        public ObservableCollection<PstnPhoneItem> Phones
        {
            get
            {
                return m_phones;
            }
        }

        internal void Load(PstnPhoneItem node)
        {
            Load(node.NodeId, node.Level);
        }
        /// <summary>
        /// The locale is the UI culture's two-letter language name upper-cased, e.g. "fr" becomes
        /// "FR", and it is compared with each node's NodeCode to choose a default selection.
        /// </summary>
        internal void Load(Guid id, int level)
        {
            m_pstnModel.PstnSearchService.LoadPhones(id, level, (res) =>
                {
                    try
                    {
                        var locale = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToUpper();
                        
                        // PhoneTypeName is set on the callback thread, before the dispatcher work
                        // runs.
                        PhoneTypeName = res.Result.PhoneType;
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            PstnPhoneItem lastSelectable = null;
                            m_phones.Clear();
                            foreach (var item in res.Result.Phones)
                            {
                                var itemCreated = CreateFrom(item);
                                // If several nodes match the locale, the last one wins.
                                if (item.NodeCode == locale)
                                    lastSelectable = itemCreated;

                                m_phones.Add(itemCreated);
                            }
                            // Locale preselection applies only at level 0; deeper levels fall back
                            // to the first item, or null when the list is empty.
                            if (level != 0)
                                lastSelectable = null;

                            if (lastSelectable == null)
                                lastSelectable = m_phones.FirstOrDefault();
                            // Uses the UI-only update instead of the SelectedChild setter, so no
                            // leaf request or UpdateChild call is made for this automatic
                            // selection.
                            UdateUiSelectedChild(lastSelectable);
                            m_pstnModel.Update();
                        });
                    }
                    catch (Exception)
                    {
                        // Any exception while reading the result removes this level from the
                        // owner.
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            m_pstnModel.RemoveNode(this);
                        });
                    }

                });
        }

        /// <summary>
        /// The node to select is added and selected before the server answers, so the UI shows a
        /// selection at once; its NodeType labels the level until the result's PhoneType replaces
        /// it.
        /// </summary>
        internal void LoadAndSelect(Guid id, int level, PhoneNode toSelect)
        {
            PstnPhoneItem nodeCreated = CreateFrom(toSelect);
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_phones.Add(nodeCreated);
            });
            // Runs on the caller's thread, so the selection can change before the queued add
            // reaches the collection.
            UdateUiSelectedChild(nodeCreated);

            PhoneTypeName = toSelect.NodeType;
            m_pstnModel.PstnSearchService.LoadPhones(id, level, (res) =>
                {
                    try
                    {
                        PhoneTypeName = res.Result.PhoneType;
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                // Siblings are placed around the node already shown: those before
                                // it are inserted at increasing indexes, those after are appended.
                                // For a result A, X, B with X shown, A goes to index 0, X is
                                // skipped and B is appended, giving A, X, B.
                                bool finded = false;
                                int index = 0;
                                foreach (var item in res.Result.Phones)
                                {
                                    if (item.NodeId == nodeCreated.NodeId)
                                    {
                                        finded = true;
                                        continue;
                                    }
                                    var itemCreated = CreateFrom(item);
                                    if (!finded)
                                        m_phones.Insert(index, itemCreated);
                                    else
                                        m_phones.Add(itemCreated);
                                    index++;
                                }
                                m_pstnModel.Update();
                            });
                    }
                    catch (Exception)
                    {

                    }
                });
        }

        /// <summary>
        /// Copies the fields of a service node into a UI item.
        /// </summary>
        private PstnPhoneItem CreateFrom(PhoneNode item)
        {
            var ret = new PstnPhoneItem()
            {
                NodeId = item.NodeId,
                Name = item.Name,
                PhoneNumber = item.PhoneNumber,
                DisplayPhoneNumber = item.DisplayPhoneNumber,
                IsLeaf = item.IsLeaf,
                Level = item.Level
            };
            return ret;
        }

        /// <summary>
        /// Issues a LoadPhones request for the leaf with an empty callback; nothing from the
        /// response is kept.
        /// </summary>
        private void SaveSelectedLeaf(PstnPhoneItem leaf)
        {
            m_pstnModel.PstnSearchService.LoadPhones(leaf.NodeId, leaf.Level, (res) =>
                {
                });
        }

        /// <summary>
        /// Adds a placeholder item built from the node and selects it on the UI thread; the item is
        /// returned immediately, possibly before it has been added.
        /// </summary>
        internal PstnPhoneItem AddDumy(PhoneNode node)
        {
            var ret = CreateFrom(node);

            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                m_phones.Add(ret);
                UdateUiSelectedChild(ret);
            });

            return ret;
        }

        public PstnPhoneItem SelectedChild
        {
            get
            {
                return this.m_SelectedChild;
            }
            set
            {
                // Returns early when the same item is set again; otherwise the field already holds
                // the new value.
                if (!UdateUiSelectedChild(value))
                    return;

                // m_SelectedChild is now the newly chosen item, so the leaf request is made for
                // the new selection.
                if (m_SelectedChild != null && m_SelectedChild.IsLeaf)
                    SaveSelectedLeaf(m_SelectedChild);

                m_pstnModel.UpdateChild(this);
            }
        }

        /// <summary>
        /// Returns true only when the selection actually changed and a notification was raised.
        /// </summary>
        private bool UdateUiSelectedChild(PstnPhoneItem child)
        {

            if (this.m_SelectedChild == child)
            {
                return false;
            }

            this.m_SelectedChild = child;
            RaisePropertyChanged(SelectedChildPropertyName);
            return true;
        }
    }
}
