/*
 * Settings tab for login behaviour: it edits the auto-login flag, whether the main window shows at
 * startup and whether the program starts with Windows, and it lets the user change the account
 * password. The tab is its own DataContext and raises PropertyChanged, so the XAML bindings read
 * and write the properties below. LoadTask fills those properties from the login view model, the
 * ILoaderSettings service and the current user's Run registry key, and OnApply writes them back to
 * the same three places. A password change reads the three password boxes directly, checks them in
 * checkPasswords and reports the outcome through Status.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation;
using System.ComponentModel;
using Microsoft.Win32;
using System.Reflection;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Windows.UI.Pages {
    /// <summary>
    /// Logique d'interaction pour AuthenticationSettingsTab.xaml
    /// </summary>
    public partial class AuthenticationSettingsTab : InteractiveTabItem, INotifyPropertyChanged, IDataErrorInfo{

        #region Constructor

        public AuthenticationSettingsTab() : base(){

            // Set before InitializeComponent so that bindings created while the XAML loads already
            // resolve against this instance.
            this.DataContext = this;

            InitializeComponent();

            // Password changes are offered only when the session logged in through the Dalsavik
            // network. For any other external network the button is disabled and the label names
            // that network.
            canChangePassword = ViewModelLocator.DalsavikSession.Network == Dalsavik.Presentation.Data.ExternalNetworks.ExternalNetwork.Dalsavik;
            changePassword.IsEnabled = canChangePassword;
            canChangePassLabel.IsEnabled = !canChangePassword;
            if(canChangePassword)
                canChangePassLabel.Visibility = System.Windows.Visibility.Collapsed;
            else {
                canChangePassLabel.Text = "Logged with " + ViewModelLocator.DalsavikSession.Network.ToString() + ". Cannot change password.";
                canChangePassLabel.Visibility = System.Windows.Visibility.Visible;
            }

            Load();

        }

        #endregion

        #region Public properties
        /// <summary>
		/// The <see cref="Status" /> property's name.
		/// </summary>
		public const string StatusPropertyName = "Status";

        /// <summary>
        /// Starts as none, the enum's default value, until a password attempt sets it.
        /// </summary>
        private ChangeStatus m_status;

        /// <summary>
        /// The setter ignores equal values, so two failures in a row raise PropertyChanged only
        /// once, because failed to failed is skipped.
        /// </summary>
        public ChangeStatus Status {
			get {
				return m_status;
			}
			set {
				if (m_status == value) {
					return;
				}

                m_status = value;
				RaisePropertyChanged(StatusPropertyName);
			}
		}
		

		/// <summary>
		/// The <see cref="ManagePassword" /> property's name.
		/// </summary>
		public const string ManagePasswordPropertyName = "ManagePassword";

        private ManagePasswordViewModel m_ManagePassword;

        public ManagePasswordViewModel ManagePassword {
			get {
				return m_ManagePassword;
			}

			private set {
				if (m_ManagePassword == value) {
					return;
				}

				m_ManagePassword = value;
				RaisePropertyChanged(ManagePasswordPropertyName);
			}
		}
		

		/// <summary>
		/// The <see cref="AutoLogin" /> property's name.
		/// </summary>
		public const string AutoLoginPropertyName = "AutoLogin";

		private bool m_AutoLogin;

        public bool AutoLogin {
			get {
				return m_AutoLogin;
			}
			set {
				if (m_AutoLogin == value) {
					return;
				}

                m_AutoLogin = value;
				RaisePropertyChanged(AutoLoginPropertyName);
			}
		}

        /// <summary>
        /// The <see cref="ShowMainWindow" /> property's name.
        /// </summary>
        public const string ShowMainWindowPropertyName = "ShowMainWindow";

        private bool m_ShowMainWindow;

        public bool ShowMainWindow {
            get {
                return m_ShowMainWindow;
            }
            set {
                if (m_ShowMainWindow == value) {
                    return;
                }

                m_ShowMainWindow = value;
                RaisePropertyChanged(ShowMainWindowPropertyName);
            }
        }

        private GalaSoft.MvvmLight.Command.RelayCommand m_ChangePasswordComand;

        /// <summary>
        /// Created on first access and reused afterwards. Execute validates the boxes, sets
        /// ChangePasswordInProgress and passes both passwords through
        /// PasswordEncrypter.GetEncyption to ManagePassword.ChangePassword. Its callback clears the
        /// flag and sets Status to success or failed. CanExecute only compares the new and confirm
        /// boxes, so it is true when they are equal, including when both are empty.
        /// </summary>
        public GalaSoft.MvvmLight.Command.RelayCommand ChangePasswordCommand {
			get {
                return m_ChangePasswordComand ?? (m_ChangePasswordComand = new GalaSoft.MvvmLight.Command.RelayCommand(
					() => {
                        if(checkPasswords()) {
                            ChangePasswordInProgress = true;
                            ManagePassword.ChangePassword(PasswordEncrypter.GetEncyption(oldPswd.Password), PasswordEncrypter.GetEncyption(newPswd.Password),
                                (res) => {
                                    ChangePasswordInProgress = false;
                                    if(res) {
                                        Status = ChangeStatus.success;
                                    } else
                                        Status = ChangeStatus.failed;
                            });
                        }
                        // Runs whether or not validation passed, after the passwords were already
                        // read for the call above, so the boxes are emptied on every click.
                        clearUI();
                        
					},
					() => newPswd.Password == confirmPswd.Password ));
			}
		}


        /// <summary>
        /// The <see cref="Pass" /> property's name.
        /// </summary>
        public const string PassPropertyName = "Pass";

        private string m_Pass;

        public string Pass {
            get {
                return m_Pass;
            }
            set {
                if (m_Pass == value) {
                    return;
                }

                m_Pass = value;
                RaisePropertyChanged(PassPropertyName);
            }
        }


        /// <summary>
        /// The <see cref="PassConfirm" /> property's name.
        /// </summary>
        public const string PassConfirmPropertyName = "PassConfirm";

        private string m_PassConfirm;

        public string PassConfirm {
            get {
                return m_PassConfirm;
            }
            set {
                if (m_PassConfirm == value) {
                    return;
                }

                m_PassConfirm = value;
                RaisePropertyChanged(PassConfirmPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="ChangePasswordInProgress" /> property's name.
        /// </summary>
        public const string ChangePasswordInProgressPropertyName = "ChangePasswordInProgress";

        private bool m_ChangePAsswordInProgress;

        public bool ChangePasswordInProgress {
            get {
                return m_ChangePAsswordInProgress;
            }
            set {
                if (m_ChangePAsswordInProgress == value) {
                    return;
                }

                m_ChangePAsswordInProgress = value;
                RaisePropertyChanged(ChangePasswordInProgressPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="AutoStart" /> property's name.
        /// </summary>
        public const string AutoStartPropertyName = "AutoStart";

        private bool m_AutoStart;

        /// <summary>
        /// Registry state seen by CheckStartup or last written by OnApply. OnApply touches the
        /// registry only when AutoStart differs from it.
        /// </summary>
        private bool originalStart = false;

        public bool AutoStart {
            get {
                return m_AutoStart;
            }
            set {
                if (m_AutoStart == value) {
                    return;
                }

                m_AutoStart = value;
                RaisePropertyChanged(AutoStartPropertyName);
            }
        }
#endregion

        #region Public Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion


        #region Private Interface Member
        private void RaisePropertyChanged(string name) {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region Protected Interface Member
        /// <summary>
        /// Reads the password view model, the show-on-startup flag, the auto-login flag and the
        /// startup registry state. The token is not consulted.
        /// </summary>
        protected override void LoadTask(CancellationToken token) {
            ManagePassword = ViewModelLocator.Instance.ManagePassword;
            ShowMainWindow = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<Dalsavik.Windows.Common.ILoaderSettings>().ShowMainWindowOnStartup;
            AutoLogin = ViewModelLocator.Instance.Login.AutoLogin;
            CheckStartup();
        }
#endregion

        #region Public Interface Member
        /// <summary>
        /// Auto-login and loader settings are written on every apply. The Run key is written only
        /// when AutoStart changed since load or since the last successful write.
        /// </summary>
        public override void OnApply() {
            ViewModelLocator.Instance.Login.SetAutologin(AutoLogin);
            var loaderSettings = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<Dalsavik.Windows.Common.ILoaderSettings>();
            loaderSettings.ShowMainWindowOnStartup = ShowMainWindow;
            loaderSettings.Save();
            if(originalStart != AutoStart) {
                var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run",
                    true);
                if(AutoStart) {
                    
                    // The path is quoted so that one with spaces stays a single argument, and it
                    // is followed by the /start switch.
                    if(key != null)
                        key.SetValue("Dalsavik", "\"" + Assembly.GetEntryAssembly().Location + "\"  /start");
                } else {
                    // Passing false makes DeleteValue not throw when the value is already absent.
                    if(key != null)
                        key.DeleteValue("Dalsavik", false);
                }
                // originalStart moves only when the key could be opened, so a later apply tries
                // the write again.
                if(key != null)
                    originalStart = AutoStart;
            }
                
        }
#endregion

        #region Private member
        /// <summary>
        /// Queued through DispatcherHelper, which runs the reset at once when already on the UI
        /// thread, because the PasswordBox controls must be touched there.
        /// </summary>
        private void clearUI() {
            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                oldPswd.Password = "";
                newPswd.Password = "";
                confirmPswd.Password = "";
                Pass = "";
                PassConfirm = "";
            });
        }

        /// <summary>
        /// Complexity is tested before matching, so a weak new password that also differs from its
        /// confirmation reports passwordComplex. Each failure sets Status and stops the change.
        /// </summary>
        private bool checkPasswords() {
            if(!Rules.IsPasswordComplex(newPswd.Password)) {
                Status = ChangeStatus.passwordComplex;
                return false;
            }
            if(newPswd.Password != confirmPswd.Password) {
                Status = ChangeStatus.passwordMatch;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes the change button re-check CanExecute, which compares the new and confirm boxes.
        /// </summary>
        private void newPswd_PasswordChanged(object sender, RoutedEventArgs e) {
            ChangePasswordCommand.RaiseCanExecuteChanged();
        }
#endregion


        #region Startup mgt
        /// <summary>
        /// Any value named "Dalsavik" under Run counts as enabled, whatever its contents.
        /// </summary>
        private void CheckStartup() {
            // Also copied into originalStart, so an apply with no toggle writes nothing.
            var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run",
                false);
            var result = key.GetValue("Dalsavik");
            AutoStart = result != null;
            originalStart = AutoStart;
        }
        #endregion

        #region IDataErrorInfo Member
        /// <summary>
        /// Both IDataErrorInfo members return empty strings, so bindings never see a validation
        /// error from this tab.
        /// </summary>
        public string Error {
            get { return String.Empty; }
        }

        public string this[string columnName] {
            get { return String.Empty; }
        }
        #endregion

        /// <summary>
        /// passwordMatch and passwordComplex come from checkPasswords, while success and failed
        /// come from the ChangePassword callback.
        /// </summary>
        public enum ChangeStatus {
            none,
            success,
            failed,
            passwordMatch,
            passwordComplex

        }

        /// <summary>
        /// Set once in the constructor from the session network. It decides whether the change
        /// button or the explanatory label is enabled.
        /// </summary>
        private bool canChangePassword;
    }
}
