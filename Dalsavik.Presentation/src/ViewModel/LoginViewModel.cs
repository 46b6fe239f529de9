/*
 * Drives user sign-in and sign-out for the presentation layer. It covers password login, login
 * from a stored session token, and login through an external network. Each login path claims the
 * login slot under _lockState by moving LoginConnectionState away from None, then calls the
 * authentication service asynchronously. The callback runs StartSession on success or
 * CheckLoginExecption on failure, and always returns the state to None. Logout and disconnect
 * methods broadcast Disconnecting, ask the service to close the session, reset the core and then
 * broadcast the final state. Auto-login data (network, login, session token) is persisted in
 * ModelSettings so a later start can resume without a password.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using log4net;
using Pelmevel.DotNETKit.Network;
using Dalsavik.IM.API;
using Dalsavik.IM.Model.Exceptions;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Tools;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Presentation.Properties;
using Dalsavik.Tools.Sys;
using Dalsavik.Presentation.Configuration;

using System.Threading;

namespace Dalsavik.Presentation.ViewModel
{
    
    public class LoginViewModel
        : DisposableViewModelBase
    {
        #region delays
        /// <summary>
        /// Upper bound on how long RestaureSession keeps retrying while the error is
        /// NoNetworkError, measured from the first attempt.
        /// </summary>
        private static TimeSpan RetryDelay = TimeSpan.FromSeconds(60);
        #endregion

        /// <summary>
        /// Which login, if any, is in progress; the login methods only proceed from None
        /// (Login(Guid) also accepts WaitingConnection).
        /// </summary>
        public enum ConnectionState
        {
            None = 0,
            WaitingConnection = 1,
            DalsavikLogin = 2,
            ExternalLogin = 3,
        }



        #region Properties

        
        #region Password property

        /// <summary>
        /// The <see cref="Password" /> property's name.
        /// </summary>
        public const string PasswordPropertyName = "Password";

        /// <summary>
        /// Gets the plain password.
        /// </summary>
        public string Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                // Returns before any notification when the value is unchanged, so CanLogin is only
                // recomputed on a real change.
                if (m_Password == value)
                    return;

                m_Password = value;
                
                // At least one character enables login, so both null and "" give false;
                // StartSession and CheckLoginExecption set the password to null, which disables
                // login again.
                CanLogin = m_Password != null && m_Password.Length >= 1;

                RaisePropertyChanged(PasswordPropertyName);
            }
        }

        /// <summary>
        /// Gets the Password encoded.
        /// </summary>
        /// <value>The password encrypted.</value>
        private byte[] EncryptedPassword
        {
            get
            {
                // Computed on every read from the current plain Password, so it must be read
                // before anything clears Password.
                return PasswordEncrypter.GetEncyption(Password);
            }
        }

        #endregion

        #region UserLogin property

        /// <summary>
        /// The <see cref="UserLogin" /> property's name.
        /// </summary>
        public const string UserLoginPropertyName = "UserLogin";

        /// <summary>
        /// Sets and gets the UserLogin property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public string UserLogin
        {
            get
            {
                return m_UserLogin;
            }
            set
            {
                // No equality check here, unlike the other setters, so every assignment raises
                // both notifications even when the value is the same.
                m_UserLogin = value;
                // Editing the login clears only the account-not-activated error, since that error
                // belongs to the previous login; other error codes stay visible.
                if (ErrorCode == LoginError.AccountNotActivatedError)
                {
                    ErrorCode = LoginError.None;
                }

                RaisePropertyChanged(UserLoginPropertyName);
                // CanTypePassword is derived from m_UserLogin, so bindings are told to re-read it
                // whenever the login changes.
                RaisePropertyChanged(CanTypePasswordPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="CanTypePassword" /> property's name.
        /// </summary>
        public const string CanTypePasswordPropertyName = "CanTypePassword";
        /// <summary>
        /// Gets a value indicating whether the password can be typed.
        /// </summary>
        /// <value><c>true</c> if a user login is set; otherwise, <c>false</c>.</value>
        public bool CanTypePassword
        {
            get
            {
                // Whitespace-only logins count as empty, so "   " gives false.
                return !string.IsNullOrWhiteSpace(m_UserLogin);
            }
        }
        #endregion

        #region DeviceID

        /// <summary>
        /// Gets the device ID.
        /// </summary>
        /// <value>The device ID.</value>
        internal string DeviceID
        {
            get
            {
                // Lazily computed on first access and cached; if the lookup yields null it is
                // attempted again on the next read.
                if (m_DeviceID == null)
                {
                    m_DeviceID = ComputerID.Value();
                }
                return m_DeviceID;
            }
        }
        #endregion

        #region CanLogin

        /// <summary>
        /// The <see cref="CanLogin" /> property's name.
        /// </summary>
        public const string CanLoginPropertyName = "CanLogin";

        /// <summary>
        /// Gets and sets a value indicating whether this instance can login.
        /// </summary>
        /// <value><c>true</c> if this instance can login; otherwise, <c>false</c>.</value>
        public bool CanLogin
        {
            get
            {
                return m_CanLogin;
            }
            set
            {
                if (m_CanLogin == value)
                    return;

                m_CanLogin = value;

                RaisePropertyChanged(CanLoginPropertyName);
            }
        }
        #endregion

        #region ErrorCode

        /// <summary>
        /// The <see cref="ErrorCode" /> property's name.
        /// </summary>
        public const string ErrorCodePropertyName = "ErrorCode";

        /// <summary>
        /// Sets and gets the ErrorCode property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public LoginError ErrorCode
        {
            get
            {
                return m_errorCode;
            }
            set
            {
                if (m_errorCode == value)
                    return;

                m_errorCode = value;
                // Entering the account-not-activated state enables the resend command; this setter
                // never disables it, and that only happens after ResendEmail completes.
                if (m_errorCode == LoginError.AccountNotActivatedError)
                {
                    CanSendMail = true;
                }
                // Account creation is offered only while there is no error or after bad
                // credentials; for example NoNetworkError or ProxyError turn it off.
                CanCreateAccount = m_errorCode == LoginError.None || m_errorCode == LoginError.BadloginError;

                RaisePropertyChanged(ErrorCodePropertyName);
            }
        }
        #endregion

        #region CanCreateAccount

        /// <summary>
        /// The <see cref="CanCreateAccount" /> property's name.
        /// </summary>
        public const string CanCreateAccountPropertyName = "CanCreateAccount";

        private bool m_CanCreateAccount = true;

        /// <summary>
        /// Sets and gets the CanCreateAccount property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool CanCreateAccount
        {
            get
            {
                return m_CanCreateAccount;
            }
            set
            {
                if (m_CanCreateAccount == value)
                    return;

                m_CanCreateAccount = value;

                RaisePropertyChanged(CanCreateAccountPropertyName);
            }
        }

        #endregion

        #region AutoLogin
        /// <summary>
        /// The <see cref="AutoLogin" /> property's name.
        /// </summary>
        public const string AutoLoginPropertyName = "AutoLogin";

        /// <summary>
        /// Sets and gets the AutoLogin property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool AutoLogin
        {
            get
            {
                return m_AutoLogin;
            }
            set
            {
                if (m_AutoLogin == value)
                    return;

                m_AutoLogin = value;
                // Writes the flag into the settings object without saving; CheckAndSaveAutoLogin
                // and ClearAutoLogin are the methods that persist settings.
                ModelSettings.Default.AutoLogin = m_AutoLogin;
                RaisePropertyChanged(AutoLoginPropertyName);
            }
        }
        #endregion

        #region LoginConnectionState

        /// <summary>
        /// The <see cref="LoginConnectionState" /> property's name.
        /// </summary>
        public const string LoginConnectionStatePropertyName = "LoginConnectionState";

        private ConnectionState m_ConnectionState = ConnectionState.None;

        /// <summary>
        /// Sets and gets the LoginConnectionState property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ConnectionState LoginConnectionState
        {
            get
            {
                // While the status service reports a connection attempt, readers see
                // WaitingConnection whatever the stored field holds, so guards that require None
                // refuse to start a login during that time.
                if (ViewModelLocator.Instance.StatusService.IsConnectionAttempt)
                {
                    return ConnectionState.WaitingConnection;
                }
                return m_ConnectionState;
            }
            protected set
            {
                // Taken while callers may already hold _lockState; C# locks are reentrant on the
                // same thread, so setting the state inside the login methods' locked blocks does
                // not deadlock.
                lock (_lockState)
                {
                    if (m_ConnectionState == value)
                        return;

                    m_ConnectionState = value;

                    RaisePropertyChanged(LoginConnectionStatePropertyName);
                }
            }
        }
        #endregion

        #region Network
        /// <summary>
        /// The <see cref="Network" /> property's name.
        /// </summary>
        public const string NetworkPropertyName = "Network";

        private ExternalNetwork m_Network = ExternalNetwork.Dalsavik;

        /// <summary>
        /// Sets and gets the Network property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ExternalNetwork Network
        {
            get
            {
                return m_Network;
            }
            set
            {
                if (m_Network == value)
                    return;

                m_Network = value;

                RaisePropertyChanged(NetworkPropertyName);
            }
        }
        #endregion

        #endregion

        #region Commands

        #region login
        /// <summary>
        /// Gets the login command.
        /// </summary>
        /// <value>The login command.</value>
        public RelayCommand LoginCommand
        {
            get
            {
                // The command is created once on first access and reused for all later bindings.
                return m_LoginCommand
                    ?? (m_LoginCommand = new RelayCommand(
                    () =>
                    {
                        // Guards execution here instead of through a can-execute delegate, so the
                        // button stays enabled and the call does nothing without a password.
                        if (CanLogin)
                        {
                            // EncryptedPassword is evaluated now, before Login clears the password
                            // on success or failure.
                            Login(UserLogin, EncryptedPassword);
                        }
                    }));
            }
        }
        #endregion

        #region logout
        /// <summary>
        /// Gets the logout command.
        /// </summary>
        /// <value>The logout command.</value>
        public RelayCommand LogoutCommand
        {
            get
            {
                return m_LogoutCommand
                    ?? (m_LogoutCommand = new RelayCommand(
                    () =>
                    {
                        Logout();
                    }));
            }
        }
        #endregion

        #region Resend activation
        
        /// <summary>
        /// Backing field for the lazily created resend command; CanSendMail calls into the command,
        /// so the command is built on the first change of that flag.
        /// </summary>
        private RelayCommand m_ResendActivation;
        private bool m_CanSendMail = false;

        /// <summary>
        /// Gets the _ resend activation.
        /// </summary>
        /// <value>The _ resend activation.</value>
        public RelayCommand ResendActivationCommand
        {
            get
            {
                // Can-execute reads CanSendMail, and the CanSendMail setter raises
                // CanExecuteChanged so bound controls refresh.
                return m_ResendActivation
                    ?? (m_ResendActivation = new RelayCommand(
                    () =>
                    {
                        ResendEmail();
                    }, () => this.CanSendMail));
            }
        }

        /// <summary>
        /// Can sand on mail
        /// </summary>
        protected Boolean CanSendMail
        {
            get
            {
                return m_CanSendMail;
            }
            set
            {
                // No equality check, so every assignment re-queries the command's availability.
                m_CanSendMail = value;
                ResendActivationCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region External login Command
        /// <summary>
        /// Gets the external login command.
        /// </summary>
        /// <value>The external login command.</value>
        public RelayCommand<ExternalNetworkItem> ExternalLoginCommand
        {
            get
            {
                // Each execution runs the external login on a worker task so the UI thread is not
                // blocked; availability comes from the item's Enabled flag.
                return m_ExternalLoginCommand
                    ?? (m_ExternalLoginCommand = new RelayCommand<ExternalNetworkItem>(neworkItem => Task.Factory.StartNew(() => this.Login(neworkItem.Network)), i => i.Enabled));
            }
        }
        #endregion

        #endregion

        #region methods

        private RelayCommand<ExternalNetworkItem> m_ExternalLoginCommand;
        
        #region Properties

        
        private RelayCommand m_LoginCommand;

        private RelayCommand m_LogoutCommand;

        #endregion

        #region Methods

        /// <summary>
        /// Logins this instance.
        /// </summary>
        public void Login()
        {
            // Same call as LoginCommand but without the CanLogin check, so it runs even with an
            // empty password.
            Login(UserLogin, EncryptedPassword);
        }

        #region ErrorCode

        /// <summary>
        /// Shows no validated.
        /// </summary>
        public  void showNotValidated()
        {
            // The dialog's resend action is wired to ResendEmail, so the user can request a new
            // activation mail straight from the message.
            var msg = new UIResendEmail() { ActionResend = ResendEmail };
            msg.ShowMessage();
        }

        #endregion

        #region Login

        /// <summary>
        /// Logins this instance.
        /// </summary>
        /// <param name="login">The login.</param>
        /// <param name="password">The password.</param>
        public void Login(string login, byte[] password)
        {
            // Cleared on the caller's thread before the background task starts, so an old error
            // disappears at once.
            ErrorCode = LoginError.None;
            Task.Factory.StartNew(() =>
            {
                // Check and claim are done under one lock so two overlapping login requests cannot
                // both pass the None test.
                lock (_lockState)
                {
                    if (LoginConnectionState != ConnectionState.None)
                        return;
                
                    LoginConnectionState = ConnectionState.DalsavikLogin;
                    // A password login always targets the platform's own network; StartSession
                    // later overwrites Network with the value the server returns.
                    Network = ExternalNetwork.Dalsavik;
                }

                // Set on the worker thread before the service call, because StartSession copies
                // UserLogin into the new session object.
                UserLogin = login;

                m_LoginService.Login(login, password, DeviceID, ModelSettings.Default.Presence.ToDefaultApi(),
                  (result) =>
                  {

                      try
                      {
                          // Any exception raised while reading the result or starting the session
                          // is caught below, and auto-login data is saved only when the session
                          // started.
                          StartSession(result.Result);
                          CheckAndSaveAutoLogin(Network);
                      } 
                      catch (Dalsavik.IM.Model.Exceptions.IMException m)
                      {
                          _log.Info("LoginCommand failed", m);
                          // Only IM exceptions are turned into an ErrorCode; any other failure is
                          // logged and leaves ErrorCode at None.
                          CheckLoginExecption(m);
                      }
                      catch (Exception e)
                      {
                          _log.Error("LoginCommand failed", e);
                      }
                      finally
                     {
                           // Runs after success and failure alike, releasing the login slot for
                           // the next attempt.
                           LoginConnectionState = ConnectionState.None;
                      }
                  });
            });
        }

        #endregion

        #region Login by GUID

        /// <summary>
        /// Restores the specified session.
        /// </summary>
        /// <param name="session">The session.</param>
        internal void RestaureSession(DalsavikSession session)
        {
            // A null session is ignored and no background work starts.
            if (session == null)
            {
                return;
            }
            // Runs on a worker task because LoginSync blocks until the service answers and the
            // loop may sleep between attempts.
            Task.Factory.StartNew(() => 
            {
                var start = System.DateTime.Now;
                var hasNoNetwork = false;
                var retry = false;
                do
                {
                    // Example: an attempt that fails with NoNetworkError at 0.5 s waits 100 ms and
                    // retries; attempts stop once 60 s have passed since start or the error
                    // changes.
                    LoginSync(session.SessionTokken);
                    // The loop only reads ErrorCode after each attempt; an attempt skipped by
                    // LoginSync's guards leaves the previous ErrorCode in place.
                    hasNoNetwork = ErrorCode == LoginError.NoNetworkError;
                    retry = (RetryDelay > (System.DateTime.Now - start));
                    if (hasNoNetwork && retry)
                        Thread.Sleep(100);
                }
                while (hasNoNetwork && retry);

            });
        }
        /// <summary>
        /// Logs in with a saved session token; used by DoAutoLoging when no session object is
        /// present in the locator.
        /// </summary>
        private void Login(Guid sessionTokken)
        {
            // Reset even when the token is empty and the method returns immediately.
            ErrorCode = LoginError.None;
            if (sessionTokken == Guid.Empty)
                return;

            lock (_lockState)
            {
                // Unlike the other login paths this one also proceeds during WaitingConnection, so
                // auto-login can start while a connection attempt is being reported.
                if (LoginConnectionState != ConnectionState.None && LoginConnectionState != ConnectionState.WaitingConnection)
                    return;
                // The saved auto-login network chooses which state is shown: DalsavikLogin for the
                // platform's own network, ExternalLogin for any other.
                Network = ModelSettings.Default.AutoLoginNetwork;

                if (Network == ExternalNetwork.Dalsavik)
                    LoginConnectionState = ConnectionState.DalsavikLogin;
                else
                    LoginConnectionState = ConnectionState.ExternalLogin;

            }

            
            m_LoginService.Login(sessionTokken, DeviceID, ModelSettings.Default.Presence.ToDefaultApi(),
                 (result) =>
                 {
                     _log.Info("Login by Guid " + ModelSettings.Default.Presence+" "+this.GetHashCode());
                     try
                     {
                         // This path does not call CheckAndSaveAutoLogin, so the stored settings
                         // stay as they were.
                         StartSession(result.Result);
                     }
                      
                     catch (Exception e)
                     {
                         _log.Error("RestaureSession failed " + this.GetHashCode(), e);
                         // All exception types go to CheckLoginExecption here; unknown ones are
                         // logged there and mapped to TechnicalError.
                         CheckLoginExecption(e);
                     }
                     finally
                     {
                         LoginConnectionState = ConnectionState.None;
                     }
                 });
        }

        /// <summary>
        /// Blocking form of the token login, used by RestaureSession so each retry finishes before
        /// ErrorCode is inspected.
        /// </summary>
        private void LoginSync(Guid sessionTokken)
        {
            if (sessionTokken == Guid.Empty)
                return;

            lock (_lockState)
            {
                // Returns without waiting when the slot is taken, including while the getter
                // reports WaitingConnection.
                if (LoginConnectionState != ConnectionState.None)
                    return;
                LoginConnectionState = ConnectionState.DalsavikLogin;
            }
            // Created unsignalled; the callback's finally block signals it after the state has
            // been reset.
            var autoEvent = new AutoResetEvent(false);
            // Cleared after the guard, so a skipped attempt leaves the previous error visible to
            // RestaureSession's loop.
            ErrorCode = LoginError.None;
            m_LoginService.Login(sessionTokken, DeviceID, ModelSettings.Default.Presence.ToDefaultApi(),
                 (result) =>
                 {
                     _log.Info("LoginSync by Guid " + ModelSettings.Default.Presence + " "+this.GetHashCode());
                     try
                     {
                         StartSession(result.Result);
                     }

                     catch (Exception e)
                     {
                         _log.Error("RestaureSession failed " + this.GetHashCode(), e);
                         CheckLoginExecption(e);
                     }
                     finally
                     {
                         // The state is reset before the event is set, so when WaitOne returns the
                         // next retry finds the slot free.
                         LoginConnectionState = ConnectionState.None;
                         autoEvent.Set();
                     }
                 });
            // Blocks the calling thread until the service callback has run.
            autoEvent.WaitOne();
        }

        #endregion

    
        #region Errors
        /// <summary>
        /// Checks the login exeption.
        /// </summary>
        /// <param name="e">The e.</param>
        private void CheckLoginExecption(Exception e)
        {
            // Defaults to TechnicalError, which also covers OutdatedProtocolException and any
            // unrecognised type.
            var errorCode = LoginError.TechnicalError;
            if (e is AuthenticationFailedException)
            {
                errorCode = LoginError.BadloginError;
            }
            else if (e is AccountNotActivatedException)
            {
                errorCode = LoginError.AccountNotActivatedError;
                // Shows the resend dialog and broadcasts the event; the error code is assigned
                // only at the end of the method.
                showNotValidated();
                
                CoreEventMessage.Send(CoreEvent.AccountNotActivated, null);

            }
            else if (e is OutdatedProtocolException)
            {
                // Broadcast only; errorCode stays TechnicalError for this case.
                CoreEventMessage.Send(CoreEvent.OutDatedProtocol, null);

            }
                

            else if (e is ConnectionFailedException)
            {
                // Example: a ConnectionFailedException wrapping a ProxyException gives ProxyError;
                // any other inner exception, or none, gives NoNetworkError.
                if (e.InnerException is ProxyException)
                    errorCode = LoginError.ProxyError;
                else
                    errorCode = LoginError.NoNetworkError;
            }
            else if (e is TechnicalException)
            {
                errorCode = LoginError.TechnicalError;
            }
            else if (e is InvalidTokenException)
            {
                errorCode = LoginError.InvalidSession;
            }
            else if (e is TimeOutException)
            {
                // Timeouts are treated as no network, which also makes RestaureSession keep
                // retrying.
                errorCode = LoginError.NoNetworkError;
            }
            else
            {
                _log.Error("CheckLoginExecption ",e);
            }

            // Raises the change notification only when the code differs from the current one, so
            // the CanSendMail and CanCreateAccount side effects happen only on a change.
            ErrorCode = errorCode;
            if (ErrorCode != LoginError.AccountNotActivatedError)
            {
                // The password is kept for an unactivated account and cleared for every other
                // failure, which also disables CanLogin.
                Password = null;
            }
        }
        #endregion

        #region StartSession
        /// <summary>
        /// Starts the session.
        /// </summary>
        /// <param name="loginResult">The login result.</param>
        private void StartSession(Dalsavik.IM.Model.Results.LoginResult loginResult)
        {

            // Application parameters from the server are stored globally before the session object
            // is built.
            DalsavikSettings.Instance.ApplicationParms = loginResult.ApplicationParams;
            Password = null;
            // Replaces the shared session; CheckAndSaveAutoLogin reads its token right after this
            // method returns.
            ViewModelLocator.DalsavikSession = new DalsavikSession(loginResult);
            ViewModelLocator.DalsavikSession.Login = UserLogin;
            ViewModelLocator.Instance.Profile.UserID = loginResult.UserID;
            // The server's network value overrides the one chosen by the login path.
            Network = loginResult.Network.ToInternal();
            ViewModelLocator.Instance.Conferences.Start();
            // Broadcast only after the session and profile are in place, so listeners see a
            // complete session.
            CoreStateMessage.Send(CoreState.Login, null);
            // Set after the broadcast; if any earlier step throws, the flag stays false and the
            // caller's catch handles the failure.
            m_OpenedSession = true;
            Password = null;
        }
       
       
        #endregion

        #endregion

        #region logout

        public void Logout()
        {
            // Listeners are told Disconnecting before anything else, whether or not a session is
            // open.
            CoreStateMessage.Send(CoreState.Disconnecting, null);
            if (m_OpenedSession)
            {
                ViewModelLocator.DalsavikSession = null;
                // Forgetting the saved token and saving it stops the next start from restoring the
                // session; the saved login name is left in place.
                ModelSettings.Default.SessionToken = Guid.Empty;
                ModelSettings.Default.Save();
                m_LoginService.Logout(result =>
                {
                    try
                    {
                        if (!result.Success)
                        {
                            _log.Info("Logout failed");
                        }
                        // The core is reset first, and Disconnected is only broadcast from the
                        // reset's completion callback.
                        InternalCoreCommandMessage.Send(InternalCoreCommand.ResetCore, () =>
                        {
                            CoreStateMessage.Send(CoreState.Disconnected, null);
                        });

                    }
                    catch (IMException e)
                    {
                        _log.Info("Logout failed", e);
                    }
                    catch (Exception e)
                    {
                        _log.Error("Logout failed", e);
                    }
                });
            }
            else
            {
                // With no session open there is nothing to close, so the final state is broadcast
                // at once.
                CoreStateMessage.Send(CoreState.Disconnected, null);
            }
            // Cleared right after the request is issued, before the service's callback runs.
            m_OpenedSession = false;

        }

        /// <summary>
        /// Drops the shared session and resets the core without calling the authentication service
        /// or changing saved settings.
        /// </summary>
        public void ResetAnonymous()
        {
            ViewModelLocator.DalsavikSession = null;
            InternalCoreCommandMessage.Send(InternalCoreCommand.ResetCore, () =>
            {
                CoreStateMessage.Send(CoreState.Disconnected, null);
            });
            m_OpenedSession = false;
        }
        
        /// <summary>
        /// Like Disconnect but lets the caller choose the state broadcast after the reset; without
        /// an open session Disconnected is broadcast whatever finalState is.
        /// </summary>
        public void DisconnectAsync( CoreState finalState=CoreState.Disconnected)
        {
            
            CoreStateMessage.Send(CoreState.Disconnecting, null);
            if (m_OpenedSession)
            {
                // Unlike Logout, the saved session token is kept, so auto-login can resume this
                // session later.
                m_LoginService.DisconnectAsync(result =>
                {
                    try
                    {
                        if (!result.Success)
                        {
                            _log.Info("Disconnect failed");
                        }
                    }
                    catch (IMException m)
                    {
                        _log.Info("Disconnect failed", m);
                    }
                    catch (Exception e)
                    {
                        _log.Error("Disconnect failed", e);
                    } 
                    // Runs after the try/catch, so the core is reset even when the result reports
                    // failure or throws.
                    InternalCoreCommandMessage.Send(InternalCoreCommand.ResetCore, () =>
                    {
                        CoreStateMessage.Send(finalState, null);
                    });
                });
            }
            else
            {
                CoreStateMessage.Send(CoreState.Disconnected, null);
            }
            m_OpenedSession = false;

        }

        /// <summary>
        /// Same sequence as DisconnectAsync, using the service's Disconnect and always ending with
        /// Disconnected.
        /// </summary>
        public void Disconnect()
        {

            CoreStateMessage.Send(CoreState.Disconnecting, null);
            if (m_OpenedSession)
            {
                m_LoginService.Disconnect(result =>
                {
                    try
                    {
                        if (!result.Success)
                        {
                            _log.Info("Disconnect failed");
                        }
                    }
                    catch (IMException m)
                    {
                        _log.Info("Disconnect failed", m);
                    }
                    catch (Exception e)
                    {
                        _log.Error("Disconnect failed", e);
                    }
                    InternalCoreCommandMessage.Send(InternalCoreCommand.ResetCore, () =>
                    {
                        CoreStateMessage.Send(CoreState.Disconnected, null);
                    });
                });
            }
            else
            {
                CoreStateMessage.Send(CoreState.Disconnected, null);
            }
            m_OpenedSession = false;

        }

        /// <summary>
        /// Closes the service session with no state broadcast and no core reset; only the open flag
        /// is cleared.
        /// </summary>
        internal void KillConnection()
        {
            if (m_OpenedSession)
            {
                m_LoginService.Disconnect(result =>
                {
                    try
                    {
                        if (!result.Success)
                        {
                            _log.Info("KillConnection failed");
                        }
                    }
                    catch (IMException m)
                    {
                        _log.Info("KillConnection failed", m);
                    }
                    catch (Exception e)
                    {
                        _log.Error("KillConnection failed", e);
                    }
                    
                });
            }
            m_OpenedSession = false;
        }
        #endregion

        #region auto logon
        /// <summary>
        /// Handler registered in the constructor for core commands; commands other than the three
        /// below are ignored.
        /// </summary>
        void CoreCommandMessageProcess(CoreCommandMessage msg)
        {
            switch (msg.Command)
            {
                case CoreCommand.AutoLogin:
                    if (AutoLogin)
                    {
                        // AutoLogin is checked here and again inside DoAutoLoging.
                        DoAutoLoging();
                    }
                    break;
                case CoreCommand.Logout:
                    Logout();
                    break;
                case CoreCommand.ResetAnanymousSession:
                    ResetAnonymous();
                    break;
            }
        }

        public void DoAutoLoging()
        {
            if (ViewModelLocator.DalsavikSession != null)
            {
                // A session object already in the locator takes priority and goes through the
                // retrying RestaureSession.
                this.RestaureSession(ViewModelLocator.DalsavikSession);
            }
            else if (AutoLogin)
            {
                // Otherwise the saved token is used; an empty token makes Login(Guid) return
                // without doing anything.
                Login(ModelSettings.Default.SessionToken);
            }
        }

        public void SetAutologin(bool auto)
        {
            // The setter only updates the settings object; the next call persists it together with
            // the current network.
            AutoLogin = auto;
            CheckAndSaveAutoLogin(Network);
        }

        /// <summary>
        /// Persists or clears the auto-login data depending on the AutoLogin flag; called after
        /// successful password and external logins and from SetAutologin.
        /// </summary>
        private void CheckAndSaveAutoLogin(ExternalNetwork network)
        {
            if (AutoLogin)
            {
                ModelSettings.Default.AutoLoginNetwork = network;
                ModelSettings.Default.Login = UserLogin;
                // The token is taken from ViewModelLocator.DalsavikSession when one exists; the
                // login paths call this after StartSession has assigned it.
                if (ViewModelLocator.DalsavikSession != null)
                    ModelSettings.Default.SessionToken = ViewModelLocator.DalsavikSession.SessionTokken;
                ModelSettings.Default.Save();
            }
            else
            {
                // Turning auto-login off resets every stored field to its default and saves at
                // once.
                ModelSettings.Default.AutoLoginNetwork=ExternalNetwork.Dalsavik;
                ModelSettings.Default.Login=null;
                ModelSettings.Default.SessionToken = Guid.Empty;
                ModelSettings.Default.Save();
            }
        }
        #endregion
        #region resend mail

        private void ResendEmail()
        {
            // Sends the activation mail for the login currently typed; the callback reports the
            // outcome in a dialog.
            ViewModelLocator.Instance.ManagePassword.ResendMail(UserLogin, (ok) =>
            {
                String title = ModelLocalization.Localize("ResendActivationTitle");
                String content=null;
                if (ok)
                    content = ModelLocalization.Localize("ResendActivationContentSucces");
                else
                    title = ModelLocalization.Localize("ResendActivationContentFailed");

                (new UIContactsListMessage { MessageAction = DialogActionsMessage.Ok, Content = new UITextMessageContent(title, content) }).ShowMessage();
                // Disables the resend command after any reply; it is enabled again only when
                // ErrorCode next changes to AccountNotActivatedError.
                CanSendMail = false;
            });

        }

        #endregion

        #region Externals

        /// <summary>
        /// Logins the specified external network.
        /// </summary>
        /// <param name="network">The external network.</param>
        public void Login(ExternalNetwork network)
        {
            // The error and the typed login are cleared before the guard, so they are reset even
            // when another login is running and this call returns.
            ErrorCode = LoginError.None;
            UserLogin = "";
            lock (_lockState)
            {
                if (LoginConnectionState != ConnectionState.None)
                    return;
                LoginConnectionState = ConnectionState.ExternalLogin;
                Network = network;
                
            }
            // The external network component is started and its cancel event subscribed before the
            // service call, so a cancel raised during the login is handled.
            ViewModelLocator.Instance.ExternalNetworks.Start();
            ViewModelLocator.Instance.ExternalNetworks.OnCancelLogin += new EventHandler(ExternalNetworks_OnCancelLogin);
            this.m_LoginService.ExternalLogin(network.ToApi(), DeviceID, ModelSettings.Default.Presence.ToDefaultApi(), (result) =>
            {
                try
                {
                    // On success the auto-login data is saved with the network that StartSession
                    // took from the server.
                    StartSession(result.Result);
                    CheckAndSaveAutoLogin(Network);
                }
                catch (Dalsavik.IM.Model.Exceptions.RequestAbortedException)
                {
                    // do nothing cancel is done already
                }
                catch (Exception e)
                {
                    _log.Error("RestaureSession failed " + this.GetHashCode(), e);
                    CheckLoginExecption(e);
                    // If a session was already open the user returns to it; otherwise saved
                    // auto-login data is cleared and the UI goes to Disconnected.
                    if (m_OpenedSession)
                    {
                        CoreStateMessage.Send(CoreState.OnLine, null);
                    }
                    else 
                    {
                       
                        if (AutoLogin)
                        {
                            ClearAutoLogin();
                        }
                        CoreStateMessage.Send(CoreState.Disconnected, null);
                    }
                    
                }
                finally
                {
                    // Removing a new delegate works because delegates with the same target and
                    // method compare equal; running in finally means the handler is removed after
                    // success or failure.
                    ViewModelLocator.Instance.ExternalNetworks.OnCancelLogin -= new EventHandler(ExternalNetworks_OnCancelLogin);
                    LoginConnectionState = ConnectionState.None;
                }
            });
        }

        /// <summary>
        /// Unsubscribes itself first, so one cancel raised several times runs CancelExternalLogin
        /// only once.
        /// </summary>
        void ExternalNetworks_OnCancelLogin(object sender, EventArgs e)
        {
            ViewModelLocator.Instance.ExternalNetworks.OnCancelLogin -= new EventHandler(ExternalNetworks_OnCancelLogin);
            CancelExternalLogin();
        }

        /// <summary>
        /// Cancels the external login.
        /// </summary>
        public void CancelExternalLogin()
        {
            // With a session already open, cancelling only goes back to it and the service
            // connection is left alone.
            if (m_OpenedSession)
            {
                // now go back in conversation
                CoreStateMessage.Send(CoreState.OnLine, null);
                return;
            }
            
            if (AutoLogin)
            {
                // Removes the saved token and login so a cancelled external login is not repeated
                // on the next auto-login.
                ClearAutoLogin();
            }
            // kill comm
            KillSocket();
           
            CoreStateMessage.Send(CoreState.Disconnected, null);
        }

        /// <summary>
        /// Clears the saved token and login name but keeps the AutoLogin flag and the saved
        /// network.
        /// </summary>
        private void ClearAutoLogin()
        {
            ModelSettings.Default.SessionToken = Guid.Empty;
            ModelSettings.Default.Login = null;
            ModelSettings.Default.Save();
        }
        
        /// <summary>
        /// Asks the service to drop the connection; outcomes are only logged and no state message
        /// is sent.
        /// </summary>
        private void KillSocket()
        {

            m_LoginService.KillConnection(result =>
            {
                try
                {
                    if (!result.Success)
                    {
                        _log.Info("KillSocket failed");
                    }
                }
                catch (IMException m)
                {
                    _log.Info("KillSocket failed", m);
                }
                catch (Exception e)
                {
                    _log.Error("KillSocket failed", e);
                }
                
            });
        }
        #endregion

        #endregion

        #region @Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginViewModel"/> class.
        /// </summary>
        /// <param name="loginService">The authentication service.</param>
        public LoginViewModel(IAuthenticationService loginService)
        {
            // The hash code in this and later log lines tells apart log entries from different
            // instances.
            _log.Info("Login Created "+this.GetHashCode());
            m_LoginService = loginService;
            // Assigned through the setter, which returns early when the saved value equals the
            // field's default of false.
            AutoLogin = ModelSettings.Default.AutoLogin;
            Network = ModelSettings.Default.AutoLoginNetwork;
            if (AutoLogin)
            {
                // The saved login is shown only when auto-login is on; ClearAutoLogin and turning
                // auto-login off both clear it.
                UserLogin = ModelSettings.Default.Login;
            }
            
            // Core commands reach CoreCommandMessageProcess from here until RemoveEvent
            // unregisters this instance.
            CoreCommandMessage.Register(this, CoreCommandMessageProcess);
        }

        protected override void RemoveEvent()
        {
            CoreCommandMessage.UnRegister(this);
        }
        #endregion


        #region conectionState

        /// <summary>
        /// Updates the connection state.
        /// </summary>
        public void UpdateConectionState()
        {
            // Forces bindings to re-read LoginConnectionState, whose getter depends on the status
            // service and not only on the stored field.
            RaisePropertyChanged(LoginConnectionStatePropertyName);
        }

        #endregion
        #region Attributes
        private static readonly ILog _log = LogManager.GetLogger(typeof(LoginViewModel));

        private IAuthenticationService m_LoginService;

        /// <summary>
        /// True from the end of StartSession until a logout, disconnect, kill or anonymous reset;
        /// decides whether those methods contact the service and where a cancelled external login
        /// returns.
        /// </summary>
        private bool m_OpenedSession = false;

        private string m_Password;

        private string m_UserLogin;

        private string m_DeviceID;

        private bool m_CanLogin = false;

        private bool m_AutoLogin;

        private LoginError m_errorCode = LoginError.None;

        /// <summary>
        /// Guards the check-and-claim of the login slot in every login path and every write to
        /// m_ConnectionState.
        /// </summary>
        private object _lockState = new object();
        #endregion
    }
}
