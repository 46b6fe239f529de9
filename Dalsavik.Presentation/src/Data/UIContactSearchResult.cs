/*
 * Represents one search hit: the constructor fetches or creates a contact item for the found
 * profile and classifies it by group into a ResultState, and InviteCommand is enabled only while
 * that state is Invite. Inviting asks the contact manager to invite the user and moves the state
 * to InvitationSent.
 */
namespace Dalsavik.Presentation.Data
{
    using GalaSoft.MvvmLight;
    using Dalsavik.IM.Model.Domain;

    public class UIContactSearchResult : ObservableObject
    {
        public const string StatePropertyName = "State";
        public const string ContactInfosPropertyName = "ContactInfos";

        private readonly ContactManager m_ContactManager;

        private ResultState m_State;
        private UIBaseContact m_ContactInfos;

        private GalaSoft.MvvmLight.Command.RelayCommand m_InviteCommand;

        public UIContactSearchResult(IBaseProfile profile)
        {
            m_ContactManager = ViewModelLocator.Instance.ContactManager;

            Load(profile);
        }

        public ResultState State
        {
            get
            {
                return m_State;
            }
            set
            {
                if (m_State == value)
                {
                    return;
                }

                m_State = value;
                // State and ContactInfos both requery InviteCommand, whose CanExecute depends on
                // State.
                InviteCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(UIContactSearchResult.StatePropertyName);
            }
        }

        private void Load(IBaseProfile  contactProfile)
        {
            ContactInfos = m_ContactManager.GetOrCreateContact(contactProfile);
            DoLoad();
        }


        /// <summary>
        /// Checks run in this order: requested, received, user or default group, then the own user
        /// id. A hit whose UserID matches the signed-in profile but sits in some other non-null
        /// group still counts as InContactList; a null group id or any other group falls through to
        /// Invite.
        /// </summary>
        private void DoLoad()
        {
            if (ContactInfos.GourpId != null)
            {
                // Friend request sent
                if (ContactInfos.GourpId == Dalsavik.IM.Model.Domain.Groups.RequestedInApp)
                {
                    State = ResultState.InvitationSent;
                    return;
                }
                // Friend request received
                else if (ContactInfos.GourpId == Dalsavik.IM.Model.Domain.Groups.Received)
                {
                    State = ResultState.InvitationReceived;
                    return;
                }
                // Contact
                else if (Dalsavik.IM.Model.Domain.Groups.IsUserOrDefaultGroup(ContactInfos.GourpId))
                {
                    State = ResultState.InContactList;
                    return;
                }
                else if (ContactInfos.UserID == ViewModelLocator.Instance.Profile.UserID)
                {
                    State = ResultState.InContactList; 
                    return;
                }
            }
            // Unknown
            State = ResultState.Invite;
        }

        public UIBaseContact  ContactInfos
        {
            get
            {
                return m_ContactInfos;
            }
            set
            {
                if (m_ContactInfos == value)
                {
                    return;
                }

                m_ContactInfos = value;
                InviteCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(UIContactSearchResult.ContactInfosPropertyName);
            }
        }

        public GalaSoft.MvvmLight.Command.RelayCommand InviteCommand
        {
            get
            {
                return m_InviteCommand
                       ?? (m_InviteCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                                                 {
                                                     Invite();
                                                 }, () =>  State == ResultState.Invite ));
            }
        }


        /// <summary>
        /// Does nothing and returns false when there is no contact or it is already in the list;
        /// otherwise the state becomes InvitationSent as soon as InviteContact returns, which also
        /// disables InviteCommand.
        /// </summary>
        public bool Invite()
        {
            if (m_ContactInfos != null && !m_ContactInfos.IsInContactList)
            {
                m_ContactManager.InviteContact(m_ContactInfos.UserID);
                State = ResultState.InvitationSent;
                return true;
            }
            return false;
        }
    };
}
