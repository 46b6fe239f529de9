/*
 * Represents one email address of a profile and drives its lifecycle against the profile service,
 * starting in the Creating state. Creation, removal, default selection and the inherited
 * resend-validation path each call the service asynchronously and then update State,
 * OperationInProgress or CanResendValidation from the callback. The owning ProfileViewModel is
 * shared by the two commands, which hand this element back to it, and by the failed-creation
 * branch, which removes the element from the UI. Setters raise change notifications only when the
 * value actually differs.
 */
#region USINGS
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Command;
using System.Net.Mail;
#endregion

namespace Dalsavik.Presentation.Data
{
    public class ProfileElementEmail : ProfileElement
    {
        /// <summary>
        /// The element stays in Creating until a server result moves it on; delete and the
        /// failed-creation branch check the profile for null before using it.
        /// </summary>
        public ProfileElementEmail(IProfileService profileService, ProfileViewModel profile)
        {
            State = ElemState.Creating;
            m_Profile = profile;
            m_ProfileService = profileService;
        }

        #region PROPERTYCHANGED
        /// <summary>
        /// Names passed to RaisePropertyChanged; they must match the property names or bindings
        /// will not refresh.
        /// </summary>
        public const string AddressPropertyName = "Address";
        public const string StatePropertyName = "State";
        #endregion

        #region MEMBERS
        private ProfileViewModel m_Profile = null;
        private IProfileService m_ProfileService = null;

        private string m_Address;
        private ElemState m_State;
        #endregion

        #region PROPERTIES

        public string Address
        {
            get
            {
                return m_Address;
            }

            set
            {
                // Skipping equal values avoids raising PropertyChanged when a binding writes back
                // the same address.
                if (m_Address == value)
                {
                    return;
                }

                m_Address = value;
                RaisePropertyChanged(AddressPropertyName);
            }
        }
        public ElemState State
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
                RaisePropertyChanged(StatePropertyName);
            }
        }

        #endregion

        #region OVERRIDES
        /// <summary>
        /// The element is marked Deleting and busy before the request goes out; the callback clears
        /// the busy flag whatever the result r holds, and State is left at Deleting.
        /// </summary>
        public void RemoveOnServer()
        {
            OperationInProgress = true;
            State = ElemState.Deleting;
            m_ProfileService.RemoveEmail(Address, (r) =>
            {
                OperationInProgress = false;
            });
        }

        /// <summary>
        /// Returns false without calling the service when the address is null, empty or whitespace
        /// such as "  ". Otherwise it returns true at once, before the server answers, so the
        /// caller learns only that the request was sent.
        /// </summary>
        public bool CreateOnSever()
        {
            if (string.IsNullOrWhiteSpace(m_Address))
            {
                return false;
            }

            OperationInProgress = true;
            m_ProfileService.AddEmail(m_Address, (r) =>
            {
                // A successful add moves the element to Validating.
                if (r.Success)
                {
                    State = ElemState.Validating;
                }
                else
                {
                    // On failure the element is pulled from the profile's UI list and an Ok dialog
                    // is shown; every failure result is reported with the same fixed text.
                    if (m_Profile != null)
                    {
                        m_Profile.RemoveEmailFromUI(this);
                    }

                    UIConferenceMessage l_Message = new UIConferenceMessage();
                    l_Message.Content = new Dalsavik.Presentation.Messages.Contents.UITextMessageContent(
                        "Error", 
                        "This email address has already been validated by an ther user.");

                    l_Message.MessageAction = DialogActionsMessage.Ok;
                    l_Message.ShowMessage();
                }
                // Cleared after both branches, so the busy flag drops whether the add succeeded or
                // not.
                OperationInProgress = false;
            });

            return true;
        }

        /// <summary>
        /// Resending is disabled while the request is in flight and re-enabled only when it fails,
        /// so a successful resend leaves it disabled.
        /// </summary>
        protected override void ResendValidation()
        {
            CanResendValidation = false;
            m_ProfileService.ResendValidationMail(m_Address, (r) =>
                {
                    CanResendValidation = !r.Success;
                });
        }

        #endregion

        /// <summary>
        /// The callback sets Default and clears the busy flag without reading r.Success.
        /// </summary>
        internal void SetAsDefaultOnServer()
        {
            OperationInProgress = true;
            m_ProfileService.SetEmailAsDefault(m_Address, (r) =>
            {
                OperationInProgress = false;
                State = ElemState.Default;
            });
        }

        #region COMMANDS

        private RelayCommand m_DeleteCommand;
        /// <summary>
        /// Gets the DeleteCommand.
        /// </summary>
        public RelayCommand DeleteCommand
        {
            get
            {
                // Created on first read and cached, so bindings always get the same command
                // instance.
                return m_DeleteCommand
                    ?? (m_DeleteCommand = new RelayCommand(delete));
            }
        }

        /// <summary>
        /// Deletion is delegated to the profile view model, which is handed this element; with no
        /// profile the command does nothing.
        /// </summary>
        private void delete()
        {
            if (m_Profile != null)
            {
                m_Profile.RemoveEmailFromServeurAndUI(this);
            }
        }

        private RelayCommand m_SetAsDefaultCommand;
        /// <summary>
        /// Gets the SetAsDefaultCommand.
        /// </summary>
        public RelayCommand SetAsDefaultCommand
        {
            get
            {
                // The lambda reads m_Profile when the command executes, not when it is created.
                return m_SetAsDefaultCommand
                    ?? (m_SetAsDefaultCommand = new RelayCommand(
                    () => m_Profile.SetEmailAsDefault(this)));
            }
        }
        #endregion
    }
}
