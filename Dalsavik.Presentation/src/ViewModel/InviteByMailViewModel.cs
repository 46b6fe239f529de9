/*
 * Sends e-mail invitations, either to one address typed into SearchedString or to every address
 * queued in InvitsEmails, and reports the outcome through Result. InviteCommand runs Search, which
 * stops on addresses already invited and otherwise searches the contact service by mail; that
 * search's callback then sends the invitation. MultipleInviteCommand skips addresses already
 * invited and sends the rest in one call. CanInvite gates both commands: it follows address
 * validity when SearchedString changes and list emptiness when InvitsEmails changes, and each send
 * clears it while the send is in progress.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using Dalsavik.IM.API;
using Dalsavik.Presentation.Data;
using Dalsavik.IM.Model.Results;
using Dalsavik.IM.Model;
using Dalsavik.Presentation.Tools;
using GalaSoft.MvvmLight.Command;
using Dalsavik.IM.Model.Exceptions;
using log4net;

namespace Dalsavik.Presentation.ViewModel
{
    public class InviteByMailViewModel : DisposableViewModelBase
    {
        /// <summary>
        /// Outcome of the latest invite attempt; None comes back whenever CanInvite turns true.
        /// </summary>
        public enum IntivationResult
        {
            None,
            EmailSent,
            InvitationSent,
            InContactList,
            Error
        };

        public const String ResultPropertyName = "Result";
        private Dalsavik.Presentation.Data.ContactManager m_contactManager;

        public InviteByMailViewModel(Dalsavik.Presentation.Data.ContactManager contactManager)
        {
            m_contactManager = contactManager;

            // Only the collection created here is watched. A collection assigned later through
            // InvitsEmails does not update CanInvite when it changes.
            m_InvitsEmails.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_InvitsEmails_CollectionChanged);
        }

        /// <summary>
        /// Any item enables both commands. Emptying the list, including the Clear calls in
        /// MultipleSearch, disables them.
        /// </summary>
        void m_InvitsEmails_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CanInvite = m_InvitsEmails.Any();
        }

        public override void Dispose()
        {
            base.Dispose();
        }



        private IntivationResult m_Result;
        public IntivationResult Result
        {
            get
            {
                return m_Result;
            }
            private set
            {

                if (m_Result == value) return;
                this.m_Result = value;
                RaisePropertyChanged(ResultPropertyName);
            }
        }

        #region Search

        public const String SerachInProgressPropertyName = "SerachInProgress";
        private Boolean m_SearchInProgress;
        public Boolean SerachInProgress
        {
            get
            {
                return m_SearchInProgress;
            }
            set
            {

                if (m_SearchInProgress == value)
                {
                    return;
                }
                this.m_SearchInProgress = value;


                RaisePropertyChanged(SerachInProgressPropertyName);
            }
        }

        public const String ContactPropertyName = "Contact";
        private UIContactSearchResult m_Contact;
        public UIContactSearchResult Contact
        {
            get
            {
                return m_Contact;
            }
            private set
            {

                if (m_Contact == value)
                {
                    return;
                }

                this.m_Contact = value;
                RaisePropertyChanged(ContactPropertyName);
            }
        }
        #endregion

        #region SearchCommand

        /// <summary>
        /// Single-address flow; it returns at once for a null address. A lower-cased key that is
        /// already a mail invitation sets Result to InContactList and stops. Otherwise a valid
        /// address starts SearchByMail with SerachByMail as its callback, and SerachInProgress
        /// stays true until that callback runs.
        /// </summary>
        void Search()
        {
            if (m_SearchedString == null) return;
            CanInvite = false;
            SerachInProgress = true;
            // Lower-cased for the checks only; the send later uses SearchedString in its trimmed
            // form, without lower-casing.
            String searchKey = m_SearchedString.ToLower();

            if (m_contactManager.IsInMailInvitation(searchKey))
            {
                Result = IntivationResult.InContactList;
                SerachInProgress = false;
                return;
            }

            try
            {

                if (EmailsTool.NullableIsValid(searchKey) == true)
                {
                    m_contactManager.ContactService.SearchByMail(searchKey, SerachByMail);
                }
            }
            catch (IMException imEx)
            {
                _log.Info("Search failed", imEx);
                SerachInProgress = false;
            }
            catch (Exception ex)
            {
                _log.Error("Search failed", ex);
                SerachInProgress = false;
            }
        }

        /// <summary>
        /// Callback of SearchByMail. It does not read res and sends an invitation to the current
        /// SearchedString with CustomMessage. The send's completion sets EmailSent and clears the
        /// inputs, while SerachInProgress is cleared here as soon as the send is issued.
        /// </summary>
        void SerachByMail(ExecutionCallback<SearchContactResult> res)
        {
            try
            {
                    m_contactManager.ContactService.SendEmailsInvitation(new List<String>{SearchedString}, CustomMessage, (r) =>
                    {
                        Result = IntivationResult.EmailSent;
                        SearchedString = null;
                        CustomMessage = "";
                    });

                Contact = null;

            }
            catch (IMException imEx)
            {
                _log.Info("Search by email failed", imEx);
                // On failure the inputs are cleared as well, but Result keeps its previous value.
                SearchedString = null;
                CustomMessage = "";
            }catch (Exception ex)
            {
                _log.Error("Search by email failed", ex);
                SearchedString = null;
                CustomMessage = "";
            }
            SerachInProgress = false;
        }

        #endregion

        #region Invit email

        /// <summary>
        /// Sends straight away, with no check for addresses already invited and no change to Result
        /// or the progress flags; completion is ignored.
        /// </summary>
        public void Invite(List<String> emails, String customMessage)
        {
            m_contactManager.ContactService.SendEmailsInvitation(emails, customMessage, (r) =>
            {
            }); 
        }

        private String m_SearchedString = "";
        public const String SearchStringName = "SearchedString";

        /// <summary>
        /// Stores a trimmed value and sets CanInvite from its validity; for example, " name@host "
        /// is stored as "name@host". Null skips trimming and leaves CanInvite as it was. Equality
        /// is checked before trimming, so setting "x " while "x" is stored still raises
        /// PropertyChanged.
        /// </summary>
        public String SearchedString
        {
            get
            {
                return m_SearchedString;
            }
            set
            {
                if (m_SearchedString == value)
                {
                    return;
                }

                m_SearchedString = value;

                if (m_SearchedString != null)
                {
                    m_SearchedString = m_SearchedString.Trim();
                    CanInvite = EmailsTool.IsValid(m_SearchedString);
                }

                // Raised even when CanInvite did not change, because a null value skips the
                // CanInvite update.
                InviteCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(SearchStringName);
            }
        }
   

        private RelayCommand m_InviteCommand;

        /// <summary>
        /// Created once. CanInvite enables it, and it runs Search.
        /// </summary>
        public RelayCommand InviteCommand
        {
            get
            {
                return m_InviteCommand
                    ?? (m_InviteCommand = new RelayCommand(
                                          () =>  { Search();  },
                                          () => CanInvite));
            }
        }
        private bool m_CanInvite;
        /// <summary>
        /// Gate for both commands. Turning true resets Result to None so an earlier outcome stops
        /// showing, and every change asks both commands to re-query.
        /// </summary>
        internal bool CanInvite
        {
            get
            {
                return m_CanInvite;
            }
            set
            {
               
                if (m_CanInvite == value) return;
                m_CanInvite = value;

                if (m_CanInvite == true) Result = IntivationResult.None;
                InviteCommand.RaiseCanExecuteChanged();
                MultipleInviteCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region CustomMessage

        private String m_CustomMessage = "";
        public const String CustomMessagePropertyName = "CustomMessage";

        public String CustomMessage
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
        #endregion


        private ObservableCollection<String> m_InvitsEmails = new ObservableCollection<string>();

        public const String InvitsEmailsPropertyName = "InvitsEmails";

        public ObservableCollection<String> InvitsEmails
        {
            get
            {
                return m_InvitsEmails;
            }

            set
            {
                if (m_InvitsEmails == value)
                {
                    return;
                }

                m_InvitsEmails = value;
                RaisePropertyChanged(InvitsEmailsPropertyName);
            }
        }


        #region Multiple invitation

        private RelayCommand m_MultipleInviteCommand;

        public RelayCommand MultipleInviteCommand
        {
            get
            {
                return m_MultipleInviteCommand
                    ?? (m_MultipleInviteCommand = new RelayCommand(
                                          () => { MultipleSearch(); },
                                          () => CanInvite));
            }
        }

        /// <summary>
        /// Multi-address flow. Addresses already in mail invitations are skipped; for example,
        /// three queued with one already invited sends two. The rest go in one SendEmailsInvitation
        /// call whose completion resets inputs and flags, and if nothing is left the flags are
        /// reset at once.
        /// </summary>
        void MultipleSearch()
        {
            CanInvite = false;
            SerachInProgress = true;

            // Unlike Search, each address is checked as stored, without lower-casing.
            var toInvit = (from t in InvitsEmails
                           where !m_contactManager.IsInMailInvitation(t)
                           select t).ToList();

            if (toInvit.Any())
            {
                m_contactManager.ContactService.SendEmailsInvitation(toInvit, CustomMessage, (r) =>
                {
                    Result = IntivationResult.EmailSent;
                    SearchedString = null;
                    CustomMessage = "";
                    CanInvite = true;
                    SerachInProgress = false;
                    // Clearing fires the CollectionChanged handler, which sets CanInvite back to
                    // false right after it was set to true.
                    InvitsEmails.Clear();
                }); 
            }
            else
            {
                SerachInProgress = false;
                CanInvite = true;
                // Same as above: the Clear turns CanInvite back to false through the handler.
                InvitsEmails.Clear();
            }
        }
        #endregion

        private static readonly ILog _log = LogManager.GetLogger(typeof(InviteByMailViewModel));
    }
}
