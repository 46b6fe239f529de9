/*
 * Backs the sign-up form. Each validated field setter stores the value, records its rule in a
 * shared ValidationHandler and raises change notification. When the handler's IsValidated event
 * fires, CanValidate is recomputed, and that flag in turn refreshes the create-account command.
 * The nickname follows the first and last names until the user types one, and the email must also
 * pass a separate availability check through the account service. The create command defers its
 * work and then either hands a valid form to PostValidationCheck or calls TryRegister, which sends
 * the encrypted password with the profile and shows a dialog on failure.
 */
using System;
using System.ComponentModel;
using Dalsavik.Presentation.Tools;
using Dalsavik.IM.API;
using Dalsavik.IM.Model;
using Dalsavik.IM.Model.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using GalaSoft.MvvmLight.Threading;
using System.Windows;
using Dalsavik.IM.Model.Exceptions;
using log4net;

namespace Dalsavik.Presentation.ViewModel
{
    /// <summary>
    /// Implementing IDataErrorInfo lets bound fields show, per property, the messages recorded by
    /// the validation handler.
    /// </summary>
    public class RegistrationViewModel:DisposableViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// The <see cref="NickName" /> property's name.
        /// </summary>
        public const string NickNamePropertyName = "NickName";
        /// <summary>
        /// The <see cref="Password" /> property's name.
        /// </summary>
        public const string PasswordPropertyName = "Password";
         /// <summary>
        /// The <see cref="RegistrationInProgress" /> property's name.
        /// </summary>
        public const string ResitrationInProgressPropertyName = "RegistrationInProgress";
        /// <summary>
        /// The <see cref="PasswordCheck" /> property's name.
        /// </summary>
        public const string PasswordCheckPropertyName = "PasswordCheck";
        /// <summary>
        /// The <see cref="FirstName" /> property's name.
        /// </summary>
        public const string FirstNamePropertyName = "FirstName";
        /// <summary>
        /// The <see cref="LastName" /> property's name.
        /// </summary>
        public const string LastNamePropertyName = "LastName";
        /// <summary>
        /// The <see cref="Email" /> property's name.
        /// </summary>
        public const string EmailPropertyName = "Email";
        /// <summary>
        /// The <see cref="Country" /> property's name.
        /// </summary>
        public const string CountryPropertyName = "Country";
        /// <summary>
        /// The <see cref="City" /> property's name.
        /// </summary>
        public const string CityPropertyName = "City";
         /// <summary>
        /// The <see cref="Company" /> property's name.
        /// </summary>
        public const string CompanyPropertyName = "Company";
        /// <summary>
        /// The <see cref="JobTitle" /> property's name.
        /// </summary>
        public const string JobTitlePropertyName = "JobTitle";
        /// <summary>
        /// The <see cref="EmailNotAvailable" /> property's name.
        /// </summary>
        public const string EmailAvailablePropertyName = "EmailNotAvailable";
        /// <summary>
        /// The <see cref="CanValidate" /> property's name.
        /// </summary>
        public const string CanValidatePropertyName = "CanValidate";
        /// <summary>
        /// The <see cref="InvalidEmail" /> property's name.
        /// </summary>
        public const string InvalidEmailPropertyName = "InvalidEmail";
        /// <summary>
        /// The <see cref="EulaAccepted" /> property's name.
        /// </summary>
        public const string EulaAcceptedPropertyName = "EulaAccepted";


        /// <summary>
        /// Account service used both to create the account and to check whether an email is
        /// available.
        /// </summary>
        IAccountService m_RegistrationService = null;
        /// <summary>
        /// True only after an availability answer for the current email. A new Email value resets
        /// it, and UpdateValidation requires it, so registration stays blocked until the check is
        /// rerun.
        /// </summary>
        bool m_emailAvibilityChecked = false;

        private string m_NickName;
        private string m_Password;
        private bool m_RegistrationInProgress;
        private string m_PasswordCheck;
        private string m_fristName;
        private string m_lastName;
        string m_email;
        string m_Country;
        string m_City;
        string m_Company;
        string m_JobTitle;
        bool m_EmailNotAvailable;
        /// <summary>
        /// Holds broken rules per property; HasErrors and the indexer both read from it.
        /// </summary>
        private ValidationHandler m_Validation = new ValidationHandler();
        bool m_canValidate;
        /// <summary>
        /// True once the user types a non-blank nickname. While it is false, AutoCreateNick keeps
        /// rewriting the nickname from the names.
        /// </summary>
        bool m_userSetedNick;

        /// <summary>
        /// Optional hook. When it is set, CreateAccountCommand calls it for a valid form instead of
        /// TryRegister, so registration then depends on what the hook does.
        /// </summary>
        public Action PostValidationCheck;

        /// <summary>
        /// Initializes a new instance of the RegistrationViewModel class.
        /// </summary>
        public RegistrationViewModel(IAccountService registrationService)
        {
            m_RegistrationService = registrationService;

            // Every IsValidated event recomputes CanValidate, which keeps the create command in
            // step with the rules.
            m_Validation.IsValidated += new EventHandler(m_Validation_IsValidated);
        }

        /// <summary>
        /// A non-blank value entered here pins the nickname against automatic rewriting.
        /// </summary>
        public string NickName
        {
            get
            {
                return m_NickName;
            }

            set
            {
                if (m_NickName == value)
                {
                    return;
                }

                m_NickName = value;

                // A blank value hands the nickname back to generation: AutoCreateNick rebuilds it
                // at once from the names. For example, first 'Ann' and last 'Lee' give 'Ann Lee'.
                if (string.IsNullOrWhiteSpace(m_NickName))
                {
                    m_userSetedNick = false;
                    AutoCreateNick();
                }
                else
                {
                    m_userSetedNick = true;
                }

                // Validation runs on the final value, which may be the generated one.
                ValidateNickName();
            }
        }

        /// <summary>
        /// Each ValidateX method follows one pattern: record the rule in m_Validation, raise
        /// PropertyChanged so the binding re-reads the indexer for that field, and return the
        /// outcome so GlobalCheck can stop at the first failure.
        /// </summary>
        private bool ValidateNickName()
        {
            bool res = m_Validation.ValidateRule(NickNamePropertyName,
                "Nick name must contain 2 chars minimum",
               () => Rules.IsValidNickName(m_NickName));

            RaisePropertyChanged(NickNamePropertyName);
            return res;
        }

        /// <summary>
        /// Sets and gets the Password property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string Password
        {
            get
            {
                return m_Password;
            }

            set
            {
                if (m_Password == value)
                {
                    return;
                }

                m_Password = value;
                ValidatePassword();
                // The confirmation is rechecked only once it has been entered, so typing the
                // password first does not flag a missing confirmation.
                if (m_PasswordCheck != null)
                {
                    ValidatePasswordCheck();
                }
            }
        }

        /// <summary>
        /// Records the complexity rule for Password; its result also feeds GlobalCheck's early
        /// exit.
        /// </summary>
        private bool ValidatePassword()
        {
            bool res = m_Validation.ValidateRule(PasswordPropertyName,
                "Password must have at least 5 characters and no spaces",
                () => Rules.IsPasswordComplex(m_Password));

            RaisePropertyChanged(PasswordPropertyName);
            return res;
        }



        /// <summary>
        /// Sets and gets the RegistrationInProgress property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool RegistrationInProgress
        {
            get
            {
                return m_RegistrationInProgress;
            }

            set
            {
                if (m_RegistrationInProgress == value)
                {
                    return;
                }

                m_RegistrationInProgress = value;

                RaisePropertyChanged(ResitrationInProgressPropertyName);
            }
        }


        /// <summary>
        /// Sets and gets the PasswordCheck property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string PasswordCheck
        {
            get
            {
                return m_PasswordCheck;
            }

            set
            {
                if (m_PasswordCheck == value)
                {
                    return;
                }

                // Each change is compared against the current password straight away.
                m_PasswordCheck = value;
                ValidatePasswordCheck();
            }
        }

        /// <summary>
        /// Compares against the current Password; it runs when PasswordCheck changes, and again
        /// when Password changes once a confirmation was entered.
        /// </summary>
        private bool ValidatePasswordCheck()
        {
            bool res = m_Validation.ValidateRule(PasswordCheckPropertyName,
                "Password confirmation not match",
                () => Rules.IsPassworCheck(m_Password, m_PasswordCheck));

            RaisePropertyChanged(PasswordCheckPropertyName);
            return res;
        }

        /// <summary>
        /// Sets and gets the FirstName property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string FirstName
        {
            get
            {
                return m_fristName;
            }

            set
            {
                if (m_fristName == value)
                {
                    return;
                }

                m_fristName = value;
                // AutoCreateNick runs before validation, so the nickname tracks the name as it is
                // typed unless the user pinned one.
                AutoCreateNick();
                ValidateFirstName();
            }
        }

        /// <summary>
        /// First and last names share the same IsValidName rule.
        /// </summary>
        private bool ValidateFirstName()
        {
            bool res = m_Validation.ValidateRule(FirstNamePropertyName,
                "First name must contain 2 chars minimum",
                () => Rules.IsValidName(m_fristName));

            RaisePropertyChanged(FirstNamePropertyName);
            return res;
        }

        /// <summary>
        /// Sets and gets the LastName property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string LastName
        {
            get
            {
                return m_lastName;
            }

            set
            {
                if (m_lastName == value)
                {
                    return;
                }

                m_lastName = value;
                // Same order as in FirstName: regenerate the nickname, then validate.
                AutoCreateNick();
                ValidateLastName();
            }
        }


        private bool ValidateLastName()
        {
            bool res = m_Validation.ValidateRule(LastNamePropertyName,
                "Last name must contain 2 chars minimum",
                () => Rules.IsValidName(m_lastName));

            RaisePropertyChanged(LastNamePropertyName);
            return res;
        }

        public string Email
        {
            get
            {
                return m_email;
            }

            set
            {
                if (m_email == value)
                {
                    return;
                }

                m_email = value;
                // A changed address invalidates any earlier availability answer, so CanValidate
                // stays false until CheckMailAvailableCommand runs again.
                m_emailAvibilityChecked = false;
                ValidateEmail();
            }
        }

        /// <summary>
        /// Checks only the format rule; availability is tracked separately through
        /// m_emailAvibilityChecked and EmailNotAvailable.
        /// </summary>
        private bool ValidateEmail()
        {
            bool res =  m_Validation.ValidateRule(EmailPropertyName,
                "Invalid email",
                () => Rules.IsValidEmail(m_email));

            RaisePropertyChanged(EmailPropertyName);
            return res;
        }


        public string Country
        {
            get
            {
                return m_Country;
            }

            set
            {
                if (m_Country == value)
                {
                    return;
                }

                m_Country = value;
                RaisePropertyChanged(CountryPropertyName);
            }
        }


        public string City
        {
            get
            {
                return m_City;
            }

            set
            {
                if (m_City == value)
                {
                    return;
                }

                m_City = value;
                RaisePropertyChanged(CityPropertyName);
            }
        }


        public string Company
        {
            get
            {
                return m_Company;
            }

            set
            {
                if (m_Company == value)
                {
                    return;
                }

                m_Company = value;
                RaisePropertyChanged(CompanyPropertyName);
            }
        }


        public string JobTitle
        {
            get
            {
                return m_JobTitle;
            }

            set
            {
                if (m_JobTitle == value)
                {
                    return;
                }

                m_JobTitle = value;
                RaisePropertyChanged(JobTitlePropertyName);
            }
        }

       /// <summary>
        /// Sets and gets the EmailNotAvailable property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool EmailNotAvailable
        {
            get
            {
                return m_EmailNotAvailable;
            }

            set
            {
                if (m_EmailNotAvailable == value)
                {
                    return;
                }

                // The checked flag is derived from the old value before it is overwritten. Going
                // from available to not available marks the email as checked, and going back to
                // available clears the mark. The CheckMail success path then sets the flag true
                // anyway, so this line decides the outcome only on the paths that set
                // EmailNotAvailable to false without that follow-up.
                m_emailAvibilityChecked = !m_EmailNotAvailable;
                m_EmailNotAvailable = value;
                RaisePropertyChanged(EmailAvailablePropertyName);
            }
        }

        /// <summary>
        /// Set only by UpdateValidation in this class; it gates both TryRegister and the hook path
        /// of the create command.
        /// </summary>
        public bool CanValidate
        {
            get
            {
                return m_canValidate;
            }
            protected set
            {
                if (m_canValidate == value)
                {
                    return;
                }
                m_canValidate = value;

                // CheckBeginInvokeOnUI runs the refresh at once when already on the UI thread and
                // otherwise queues it there. CanValidate can change inside work deferred by
                // DelayTask or inside service callbacks.
                GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(() => CreateAccountCommand.RaiseCanExecuteChanged());

                RaisePropertyChanged(CanValidatePropertyName);
            }
        }

        /// <summary>
        /// Builds the nickname from whichever names are non-blank. Both names give 'First Last',
        /// one name gives that name, and neither gives LastName as stored, which may be null or
        /// blank. It writes m_NickName directly, bypassing the setter, so m_userSetedNick stays
        /// false and the nickname is not revalidated here.
        /// </summary>
        void AutoCreateNick()
        {
            if (m_userSetedNick)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(FirstName))
            {
                m_NickName = LastName;
            }
            else if (string.IsNullOrWhiteSpace(LastName))
            {
                m_NickName = FirstName;
            }
            else
            {
                m_NickName = FirstName + " " + LastName;
            }

            RaisePropertyChanged(NickNamePropertyName);
        }

        RelayCommand m_CreateAccountCommand;
        /// <summary>
        /// Gets the CreateAccountCommand property.
        /// </summary>
        public RelayCommand CreateAccountCommand
        {
            get
            {
                // Created once, on first access, and then reused.
                return m_CreateAccountCommand
                    ?? (m_CreateAccountCommand = new RelayCommand(
                    () =>
                    {
                        // The work is deferred through DelayTask with an argument of 100 rather
                        // than run inside the command call.
                        DelayTask.Execute(() =>
                        {
                            // With a hook, a valid form goes to the hook and an invalid one is
                            // rechecked field by field to show its errors. Without a hook,
                            // TryRegister does its own validation.
                            if (PostValidationCheck != null)
                            {
                                UpdateValidation();

                                if (CanValidate)
                                {
                                    PostValidationCheck();
                                }

                                else
                                {
                                    // The result is discarded; the call is made only for the error
                                    // markers it leaves on the fields.
                                    GlobalCheck();
                                }
                            }
                            else
                            {
                                TryRegister();
                            }
                        }, 100);
                    }));
            }
        }

        /// <summary>
        /// Validates the fields in a fixed order: email, password, confirmation, first name, last
        /// name, nickname. It stops at the first failure, so later fields keep their earlier state;
        /// for example, an invalid email returns false without rechecking the password. The EULA
        /// rule is not part of this chain.
        /// </summary>
        bool GlobalCheck()
        {
            if (!ValidateEmail())
            {
                return false;
            }

            if (!ValidatePassword())
            {
                return false;
            }

            if (!ValidatePasswordCheck())
            {
                return false;
            }

            if (!ValidateFirstName())
            {
                return false;
            }

            if (!ValidateLastName())
            {
                return false;
            }

            return ValidateNickName();
        }

        /// <summary>
        /// Drives the whole registration attempt: prefill the login, mark the attempt in progress,
        /// recompute CanValidate from current values, and only then call the service.
        /// </summary>
        public void TryRegister()
        {
            // The email is copied to the login view model before validation, so it is there even
            // when this attempt fails.
            ViewModelLocator.Instance.Login.UserLogin = Email;

            // Set before validation; every path that does not succeed clears it again.
            RegistrationInProgress = true;

            UpdateValidation();

            if (CanValidate)
            {
                // Only the encrypted form of the password is sent to CreateAccount.
                var crypted = PasswordEncrypter.GetEncyption(Password);

                m_RegistrationService.CreateAccount(Email,
                    crypted,
                    FirstName,
                    LastName,
                    NickName,
                    Country,
                    City,
                    Company,
                    JobTitle,
                    result =>
                    {
                        try
                        {
                            // Success requires both a successful call and a true result value;
                            // anything else shows a failure dialog with only an Ok action.
                            if (!result.Success || !result.Result.Value)
                            {
                                const string titleText = "RegisterFailedTitle";
                                const string contentText = "RegisterFailedContent";

                                // The title and content text come from localization keys.
                                var titleTextDisplay = ModelLocalization.Localize(titleText);
                                var contentTextDisplay = ModelLocalization.Localize(contentText);
                                var uiContent = new UITextMessageContent(titleTextDisplay, contentTextDisplay);

                                new UIContactsListMessage
                                    {
                                        MessageAction  = DialogActionsMessage.Ok ,
                                        Content = uiContent 
                                    }.ShowMessage();


                                RegistrationInProgress = false;
                            }
                            else
                            {
                                // The login view model receives the plain password, not the
                                // encrypted one sent for creation.
                                ViewModelLocator.Instance.Login.Password  = Password; 
                                // On success RegistrationInProgress stays true. The next step is
                                // driven by the Disconnected core state message tagged
                                // 'CreateAccount'.
                                CoreStateMessage.Send(Enums.CoreState.Disconnected, "CreateAccount");
                            }
                        }
                        catch (Dalsavik.IM.Model.Exceptions.IMException exc)
                        {
                            // IMException is logged at Info and any other exception at Error. Both
                            // clear the in-progress flag without showing a dialog.
                            _log.Info("CreateAccount failed", exc);
                            RegistrationInProgress = false;
                        }
                        catch (Exception e)
                        {
                            _log.Error("CreateAccount failed", e);
                            RegistrationInProgress = false;
                        }
                    });
            }
            else
            {
                // Invalid form: marks the first failing field, clears the in-progress flag and
                // makes no service call.
                GlobalCheck();
                RegistrationInProgress = false;
            }
        }

        /// <summary>
        /// Set when CheckMail fails with anything other than a connection failure; cleared at the
        /// start of each availability check.
        /// </summary>
        bool m_InvalidEmail; 
        public bool InvalidEmail
        {
            get
            {
                return m_InvalidEmail;
            }

            set
            {
                if (m_InvalidEmail == value)
                {
                    return;
                }

                m_InvalidEmail = value;
                RaisePropertyChanged(InvalidEmailPropertyName);
            }
        }

        RelayCommand m_CheckMailAvailableCommand;
        /// <summary>
        /// Gets the CheckMailAvailableCommand property.
        /// </summary>
        public RelayCommand CheckMailAvailableCommand
        {
            get
            {
                return m_CheckMailAvailableCommand
                    ?? (m_CheckMailAvailableCommand = new RelayCommand(
                    () =>
                    {
                        // Clears the previous invalid-email flag before each check.
                        InvalidEmail = false; 
                        // Only a well-formed address goes to the service. Otherwise the address is
                        // simply marked available, and m_emailAvibilityChecked, already reset by
                        // the Email setter, stays false, so CanValidate stays false.
                        if (EmailsTool.IsValid(m_email))
                        {
                            // The address is lowercased for the check only; m_email keeps the case
                            // the user typed.
                            m_RegistrationService.CheckMail(m_email.ToLower(), res =>
                            {
                                try
                                {
                                    // EmailNotAvailable is the inverse of the service's answer.
                                    // The checked mark is set afterwards because the setter
                                    // returns early when the value does not change: a first answer
                                    // of 'available' leaves EmailNotAvailable false, and only the
                                    // next line records the check.
                                    EmailNotAvailable = !res.Result.Value;
                                    m_emailAvibilityChecked = true;
                                }
                                catch(Dalsavik.IM.Model.Exceptions.ConnectionFailedException e)
                                {
                                    // A connection failure shows a no-network dialog and treats
                                    // the address as available. This path does not set
                                    // m_emailAvibilityChecked itself.
                                    _log.Error("CheckMail failed", e);
                                    var uiContent = new UITextMessageContent("Sign-up error", "No network detected.");

                                    new UIContactsListMessage
                                        {
                                            MessageAction = DialogActionsMessage.Ok,
                                            Content = uiContent
                                        }.ShowMessage();
                   
                                    EmailNotAvailable  =false; 
                                }
                                catch (Exception)
                                {
                                    /// email not avaible or format not supported
                                    InvalidEmail = true;
                                }
                            });
                        }
                        else
                        {
                            // Badly formed addresses skip the service call and only clear the
                            // not-available flag.
                            EmailNotAvailable  = false; 
                        }
                    }));
            }
        }

        void m_Validation_IsValidated(object sender, EventArgs e)
        {
            UpdateValidation();
        }

        /// <summary>
        /// The password confirmation is required directly, not only through HasErrors; EulaAccepted
        /// counts only through HasErrors, since its rule is recorded like the others; Country, City,
        /// Company and JobTitle are never required.
        /// </summary>
        void UpdateValidation()
        {
            // Every condition must hold. For example, with all fields filled and no broken rules,
            // CanValidate is still false until CheckMail confirms that the current email is
            // available.
            CanValidate = !HasErrors && 
                !string.IsNullOrWhiteSpace(m_email) &&  
                !string.IsNullOrWhiteSpace(m_fristName) && 
                !string.IsNullOrWhiteSpace(m_lastName) && 
                !string.IsNullOrWhiteSpace(m_NickName) && 
                !string.IsNullOrWhiteSpace(m_Password) &&
                !string.IsNullOrWhiteSpace(m_PasswordCheck) &&
                m_emailAvibilityChecked && !m_EmailNotAvailable; 
        }

        internal bool HasErrors
        {
            get
            {
                // True while the handler holds any broken rule for any property, including the
                // EULA rule.
                return m_Validation.BrokenRules.Keys.Count > 0;
            }
        }

        public string Error
        {
            // The object-level error is always empty; errors are reported per property through the
            // indexer.
            get { return string.Empty; }
        }

        /// <summary>
        /// The binding engine queries this per property, and the answer comes from the validation
        /// handler.
        /// </summary>
        public string this[string columnName]
        {
            get { return m_Validation[columnName]; }
        }

        private static ILog _log = LogManager.GetLogger(typeof(RegistrationViewModel));


        /// <summary>
        /// Sets and gets the EulaAccepted property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        bool m_EulaAccepted;
        /// <summary>
        /// Unchecking the box records the 'Please accept Eula' broken rule, which then blocks
        /// CanValidate through HasErrors.
        /// </summary>
        public bool EulaAccepted
        {
            get
            {
                return m_EulaAccepted;
            }

            set
            {
                if (m_EulaAccepted == value)
                {
                    return;
                }

                m_EulaAccepted = value;
                ValidateEulaAccepted();
                RaisePropertyChanged(EulaAcceptedPropertyName);
            }
        }

        /// <summary>
        /// The rule passes exactly when the box is checked.
        /// </summary>
        bool ValidateEulaAccepted()
        {
            bool res = m_Validation.ValidateRule(EulaAcceptedPropertyName,
                    "Please accept Eula",
                    () => m_EulaAccepted);

            RaisePropertyChanged(EulaAcceptedPropertyName);
            return res;
        }            
    }
}
