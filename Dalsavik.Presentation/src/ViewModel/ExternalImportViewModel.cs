/*
 * Runs one contact import from an external network, then lets the user invite unknown contacts by
 * mail or share on that network. StartImport asks the external network service to sync contacts,
 * and its callback fills NbFound and a list of unknown contacts. Separately, the
 * OnExternalContactsAdded handler resolves matched contacts through ContactManager and appends the
 * new ones to ContactsMatched. Collection changes go to the UI thread through DispatcherHelper.
 * Around each service call, the shared Session.ExternalLoginCatched flag is set under
 * Session.SessionLock and cleared again in the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Domain;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Tools;
using Dalsavik.Tools;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using log4net;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Windows.Data;
using GalaSoft.MvvmLight;
using Dalsavik.IM.Model.Results;
using System.Collections.Concurrent;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class ExternalImportViewModel : LoadableViewModelBase
    {
        /// <summary>
        /// The <see cref="ImportInProgress" /> property's name.
        /// </summary>
        public const string ImportInProgressPropertyName = "ImportInProgress";

        /// <summary>
        /// The <see cref="Url" /> property's name.
        /// </summary>
        public const string UrlPropertyName = "Url";

        /// <summary>
        /// Property-name constants passed to RaisePropertyChanged. ExternalNetworksViewModel
        /// compares ImportInProgressPropertyName against incoming PropertyChanged names, so
        /// renaming a property means keeping its constant in step.
        /// </summary>
        public const string ResultSyncPropertyName = "ResultSync";

        public const string UnknowSelectedPropertyName = "UnknowSelected";

        public const string NbFoundPropertyName = "NbFound";

        public const string CanSharePropertyName = "CanShare";

        public const string ExternalNetworkItemPropertyName = "ExternalNetworkItem";

        public const string CustomMessagePropertyName = "CustomMessage";

        private static ILog _log = LogManager.GetLogger(typeof(ExternalImportViewModel));

        private readonly ContactManager m_ContactManager;
        private readonly IExternalNetworkService m_ExternalNeworkService;

        private RelayCommand m_ImportCommand;
        private RelayCommand m_ShareCommand;

        private string m_Url;
        /// <summary>
        /// Starts true, and ImportCommand can execute only while this is true. The finally block in
        /// StartImport's callback sets it to false.
        /// </summary>
        private bool m_ImportInProgress = true;

        private ExternalNetwork m_Network;
        private ListCollectionView m_lcv;
        private int m_NbFound;
        private bool m_canShare;
        private bool m_shareDone;

        /// <summary>
        /// Selection of unknown-contact rows. InviteSelectedUnknow casts every item to
        /// MatcheUnknow, so only MatcheUnknow objects may be placed in it.
        /// </summary>
        private BindingList<Object> m_UnknowSelected = new BindingList<Object>();

        public event EventHandler OnCancelImport;

        /// <summary>
        /// Builds the sorted view over the unknown-contact list before any import starts, and
        /// subscribes to the service's contact-added notifications. RemoveEvent undoes that
        /// subscription.
        /// </summary>
        public ExternalImportViewModel(IExternalNetworkService externalNeworkService,
                                        ContactManager contactManager)
        {
            m_ContactManager = contactManager;
            ContactsMatched = new ObservableCollection<Matche>();
            m_lstContactsUnknow = new ObservableCollection<MatcheUnknow>();
            m_ExternalNeworkService = externalNeworkService;
            m_ExternalNeworkService.OnExternalContactsAdded += m_ExternalNeworkService_OnExternalContactsAdded;
            // The WPF default view over an ObservableCollection is a ListCollectionView, which
            // this cast relies on. ContactsUnknow exposes this same view to the UI.
            m_lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(m_lstContactsUnknow);
            // Rows sort by NickName, then by Email. A contact with two addresses gives two rows,
            // which therefore sit next to each other in email order.
            m_lcv.SortDescriptions.Add(new SortDescription("NickName", ListSortDirection.Ascending));
            m_lcv.SortDescriptions.Add(new SortDescription("Email", ListSortDirection.Ascending));
            // Keeps InviteSelectedUnknow's enabled state in step with the selection, since its
            // can-execute reads UnknowSelected.Count.
            UnknowSelected.ListChanged += UnknowSelected_ListChanged;
        }
        private void UnknowSelected_ListChanged(object sender, ListChangedEventArgs e)
        {
            InviteSelectedUnknow.RaiseCanExecuteChanged();
        }

        public BindingList<Object> UnknowSelected
        {
            get
            {
                return m_UnknowSelected;
            }
            set
            {
                if (m_UnknowSelected == value)
                {
                    return;
                }
                m_UnknowSelected = value;
                RaisePropertyChanged(UnknowSelectedPropertyName);
            }
        }

        /// <summary>
        /// Setting Network also resolves ExternalNetworkItem from the network registry, which
        /// re-evaluates ShareCommand. GetImportModel reads ExternalNetworkItem.ImportType right
        /// after assigning Network and relies on this.
        /// </summary>
        public ExternalNetwork Network
        {
            get
            {
                return m_Network;
            }
            internal set
            {
                m_Network = value;
                ExternalNetworkItem = Data.ExternalNetworks.ExternalNetworks.GetNetwork(m_Network);
            }
        }

        /// <summary>
        /// Sets and gets the ImportInProgress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool ImportInProgress
        {
            get
            {
                return m_ImportInProgress;
            }
            set
            {
                if (m_ImportInProgress == value)
                {
                    return;
                }
                m_ImportInProgress = value;
                // ImportCommand's can-execute reads this flag, so the command is told before
                // listeners see the property change.
                ImportCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(ImportInProgressPropertyName);
            }
        }

        /// <summary>
        /// Backing list of unknown contacts. StartImport adds rows to it through the dispatcher,
        /// and InviteSelectedUnknow removes invited rows. The view binds to ContactsUnknow, the
        /// sorted view over it.
        /// </summary>
        public ObservableCollection<MatcheUnknow> m_lstContactsUnknow
        {
            get;
            private set;
        }

        public ICollectionView ContactsUnknow
        {
            get
            {
                return m_lcv;
            }
        }
        public ObservableCollection<Matche> ContactsMatched
        {
            get;
            private set;
        }

        /// <summary>
        /// Sets and gets the Url property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public String Url
        {
            get
            {
                return m_Url;
            }
            set
            {
                if (m_Url == value)
                {
                    return;
                }
                m_Url = value;
                RaisePropertyChanged(UrlPropertyName);
            }
        }

        public int NbFound
        {
            get
            {
                return m_NbFound;
            }
            set
            {
                if (m_NbFound == value)
                {
                    return;
                }
                m_NbFound = value;
                RaisePropertyChanged(NbFoundPropertyName);
            }
        }

        public RelayCommand ImportCommand
        {
            get
            {
                return m_ImportCommand
                    ?? (m_ImportCommand = new RelayCommand(StartImport, 
                                        () => ImportInProgress));
            }
        }

        /// <summary>
        /// Combines the network item's own sharing capability with the local flag. For example,
        /// item.CanShare false and m_canShare true gives false. With no item set, only the local
        /// flag counts, and the setter compares only that local flag.
        /// </summary>
        public bool CanShare
        {
            get
            {
                if (m_ExternalNetworkItem != null)
                    return m_ExternalNetworkItem.CanShare && m_canShare;
                return m_canShare;
            }
            set
            {
                if (m_canShare == value)
                {
                    return;
                }
                m_canShare = value;
                ShareCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(CanSharePropertyName);
            }
        }
        /// <summary>
        /// Set true by Share once the request has been sent, which disables ShareCommand while it
        /// is set.
        /// </summary>
        private bool ShareDone
        {
            get
            {
                return m_shareDone;
            }
            set
            {
                if (m_shareDone == value)
                {
                    return;
                }
                m_shareDone = value;
                ShareCommand.RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Enabled only when CanShare is true and ShareDone is false.
        /// </summary>
        public RelayCommand ShareCommand
        {
            get
            {
                return m_ShareCommand
                    ?? (m_ShareCommand = new RelayCommand(Share,
                                        () => CanShare && !ShareDone));
            }
        }

        public event EventHandler OnAccountAllreadyLinked;

        /// <summary>
        /// Detaches the service subscription made in the constructor, so the service stops calling
        /// this instance.
        /// </summary>
        protected override void RemoveEvent()
        {
            m_ExternalNeworkService.OnExternalContactsAdded -= m_ExternalNeworkService_OnExternalContactsAdded;
        }

        /// <summary>
        /// Notifications for every network arrive here, and only those whose network maps to this
        /// import's Network are handled. The matches are resolved to contact objects, joined back
        /// by user id, filtered to new contacts, and added to ContactsMatched on the UI thread.
        /// </summary>
        void m_ExternalNeworkService_OnExternalContactsAdded(object sender, NotificationEventArgs<ExternalContactsNotification> e)
        {
            if (Network == e.Notification.Network.ToInternal())
            {
                try
                {
                    // Materialised once because the matches are enumerated twice: once for the
                    // contact list and once in the join.
                    var matches = e.Notification.Matches.ToList();
                    var arr = matches.Select(m => m.Contact);
                    var res = m_ContactManager.GetOrCreateContacts(arr);
                    // A returned contact without a match of the same UserID is dropped, and
                    // duplicate ids give one row per pairing. For example, 3 matches of which 2
                    // are new give 2 Matche rows. The query is deferred, so the join and filter
                    // run when the UI-thread loop enumerates allRes.
                    var allRes = res.Join(matches, c => c.UserID, m => m.Contact.UserId, (c, m) => new { c, m }).
                        Where(a => a.m.IsNewContact).
                        Select(a => new Matche() { Contact = a.c, IsNewContact = a.m.IsNewContact });
                    DispatcherHelper.CheckBeginInvokeOnUI(new Action(() =>
                    {
                        foreach (Matche m in allRes)
                        {
                            ContactsMatched.Add(m);
                        }
                    }));
                    
                }
                catch (Exception)
                {

                }
            }
        }



        /// <summary>
        /// The setter re-evaluates ShareCommand because CanShare reads this item.
        /// </summary>
        public ExternalNetworkItem ExternalNetworkItem
        {
            get
            {
                return m_ExternalNetworkItem;
            }
            set
            {
                if (m_ExternalNetworkItem == value)
                {
                    return;
                }
                m_ExternalNetworkItem = value;
                ShareCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(ExternalNetworkItemPropertyName);
            }
        }

        /// <summary>
        /// Marks an external login as caught, then subscribes to the cancel-login event so a user
        /// cancel raises OnCancelImport. After that it starts ExternalContactSync. An exception
        /// raised while reading the result picks the catch branch that decides the outcome.
        /// </summary>
        public void StartImport()
        {
            lock (ViewModelLocator.Instance.Session.SessionLock)
            {
                ViewModelLocator.Instance.Session.ExternalLoginCatched = true;
            }
            ViewModelLocator.Instance.ExternalNetworks.OnCancelLogin += ExternalNetworks_OnCancelLogin;
            ImportInProgress = true;
            m_ExternalNeworkService.ExternalContactSync(Network.ToApi(), res =>
            {
                try
                {
                    // NbNewMached comes from the sync result. The failure branches instead count
                    // ContactsMatched.
                    NbFound = res.Result.NbNewMached;
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        CanShare = true;
                    });
                    var unknowContacts = new List<MatcheUnknow>();
                    // Gives one MatcheUnknow row per email. A contact with two addresses yields
                    // two rows sharing the nickname, and a contact with no emails yields none.
                    foreach (var contact in res.Result.NonDalsavikContacts)
                    {
                        foreach (var mails in contact.Emails)
                        {
                            unknowContacts.Add(new MatcheUnknow() { Email = mails, NickName = contact.NickName });
                        }
                    }
                    // Skips the UI dispatch when the sync found no unknown contacts.
                    if (unknowContacts.Count > 0)
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            foreach (var contact in unknowContacts)
                            {
                                m_lstContactsUnknow.Add(contact);
                            }
                        });
                    }
                    lock (ViewModelLocator.Instance.Session.SessionLock)
                    {
                        ViewModelLocator.Instance.Session.ExternalLoginCatched = false;
                    }
                }
                catch (AlreadyLinkedNetworkException ex)
                {
                    // An account already linked elsewhere disables sharing and shows the link
                    // dialog. The login flag is also cleared.
                    CanShare = false;
                    ShowLinkError(ex);
                    lock (ViewModelLocator.Instance.Session.SessionLock)
                    {
                        ViewModelLocator.Instance.Session.ExternalLoginCatched = false;
                    }
                }
                catch (RequestAbortedException)
                {
                    // An aborted request leaves ExternalLoginCatched as it is. It reports the new
                    // contacts already delivered through OnExternalContactsAdded: for example, 3
                    // rows in ContactsMatched give NbFound 3.
                    NbFound = ContactsMatched.Where(m => m.IsNewContact).Count();
                }
                catch (Exception)
                {
                    // Any other failure clears the login flag, reports the contacts already
                    // matched, and disables sharing.
                    lock (ViewModelLocator.Instance.Session.SessionLock)
                    {
                        ViewModelLocator.Instance.Session.ExternalLoginCatched = false;
                    }
                    NbFound = ContactsMatched.Where(m => m.IsNewContact).Count();
                    CanShare = false;
                }
                finally
                {
                    // Runs on every outcome. It ends the import state, which lets
                    // ExternalNetworksViewModel set CanImportContacts. It also unsubscribes the
                    // cancel handler so a later login cancel does not reach this import, and
                    // clears Url.
                    ImportInProgress = false;
                    ViewModelLocator.Instance.ExternalNetworks.OnCancelLogin -= ExternalNetworks_OnCancelLogin;
                    Url = null;
                }
            });
        }

        /// <summary>
        /// Raises OnCancelImport with null event arguments when anyone is subscribed.
        /// </summary>
        private void CancelImport()
        {
            if (OnCancelImport != null)
                OnCancelImport(this, null);
        }
        void ExternalNetworks_OnCancelLogin(object sender, EventArgs e)
        {
            // Unsubscribes first, so one cancel raises OnCancelImport once. StartImport's finally
            // also removes the handler, and removing a handler that is no longer attached has no
            // effect.
            ViewModelLocator.Instance.ExternalNetworks.OnCancelLogin -= ExternalNetworks_OnCancelLogin;
            CancelImport();
        }

        /// <summary>
        /// The network named in the exception decides the wording: if it is Dalsavik, this
        /// Dalsavik account is already tied to another external account; otherwise the external
        /// account is tied to another Dalsavik account.
        /// </summary>
        private void ShowLinkError(AlreadyLinkedNetworkException e)
        {
            var message = new UIConferenceMessage();
            var network = e.ExternalNetwork.ToInternal();
            if (network == Data.ExternalNetworks.ExternalNetwork.Dalsavik)
            {
                // {0} is this view model's Network, not the network carried by the exception.
                message.Content = new Messages.Contents.UITextMessageContent("Link Error", string.Format("Your Dalsavik account is already linked to another {0} account.", Network));
            }
            else
            {
                message.Content = new Messages.Contents.UITextMessageContent("Link Error", string.Format("This {0} account is already linked to another Dalsavik account.", Network));
            }
            var dlg = DialogActionsMessage.Ok;
            // When the user closes the OK dialog, OnAccountAllreadyLinked is raised.
            dlg.Result = new Action<DialogActions>((DialogActions res) =>
            {
                if (OnAccountAllreadyLinked != null)
                    OnAccountAllreadyLinked(this, null);
            });
            message.MessageAction = dlg;
            message.ShowMessage();
        }

        /// <summary>
        /// Sets and gets the CustomMessage property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string CustomMessage
        {
            get
            {
                return m_CustomMessage;
            }
            set
            {
                if (m_CustomMessage == value)
                {
                    return;
                }
                m_CustomMessage = value;
                RaisePropertyChanged(CustomMessagePropertyName);
            }
        }

        private RelayCommand m_InviteSelectedUnknow;
        private Data.ExternalNetworks.ExternalNetworkItem m_ExternalNetworkItem;
        private string m_CustomMessage = "";

        /// <summary>
        /// Sends mail invitations to every selected row's email together with CustomMessage. Each
        /// invited row is then marked as not invitable and removed from the unknown list, so it
        /// cannot be invited again.
        /// </summary>
        public RelayCommand InviteSelectedUnknow
        {
            get
            {
                return m_InviteSelectedUnknow
                    ?? (m_InviteSelectedUnknow = new RelayCommand(() =>
                                    {
                                        // The selection is copied first, so later changes to
                                        // UnknowSelected do not affect the loop.
                                        var sel = UnknowSelected.Cast<MatcheUnknow>().ToList();
                                        if (sel.Count > 0)
                                        {
                                            ViewModelLocator.Instance.InviteByMail.Invite(sel.Select(c => c.Email).ToList(), CustomMessage);
                                            sel.ForEach(c => { c.CanInvite = false; m_lstContactsUnknow.Remove(c); });
                                        }
                                    },
                        () => UnknowSelected.Count > 0));
            }
        }


        /// <summary>
        /// Marks an external login as caught, starts ExternalShare, and sets ShareDone so
        /// ShareCommand is disabled while the request is pending. In the callback, a failure caused
        /// by AlreadyLinkedNetworkException shows the link dialog, and any other result sets
        /// ShareDone back to false, re-enabling the command.
        /// </summary>
        public void Share()
        {
            lock (ViewModelLocator.Instance.Session.SessionLock)
            {
                ViewModelLocator.Instance.Session.ExternalLoginCatched = true;
            }
            m_ExternalNeworkService.ExternalShare(Network.ToApi(), e =>
            {
                try
                {
                    // If a failed result has a null InnerException, the exception raised here
                    // lands in the general catch, which disables sharing.
                    if (e.Success == false && e.InnerException.Cause is AlreadyLinkedNetworkException)
                    {
                        ShowLinkError(e.InnerException.Cause as AlreadyLinkedNetworkException);
                    }
                    else
                    {
                        ShareDone = false;
                    }
                    lock (ViewModelLocator.Instance.Session.SessionLock)
                    {
                        ViewModelLocator.Instance.Session.ExternalLoginCatched = false;
                    }
                }
                catch (RequestAbortedException)
                {

                }
                catch (Exception)
                {
                    lock (ViewModelLocator.Instance.Session.SessionLock)
                    {
                        ViewModelLocator.Instance.Session.ExternalLoginCatched = false;
                    }
                    CanShare = false;
                }
                finally
                {
                    Url = null;
                }
            });
            ShareDone = true;
        }
    }
}
