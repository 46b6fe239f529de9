/*
 * Logs in with a given login and encrypted password once the login view model reports the
 * connection state None. It reports success through Terminated when the core state becomes Login.
 * Execute registers for core state messages and subscribes to PropertyChanged, so the login starts
 * only on a later change notification, not on the current state.
 */
using System;
using Dalsavik.Presentation;
using Dalsavik.Windows.Common.Automation.data;
using System.ComponentModel;

namespace Dalsavik.Windows.Common.Automation
{
    public class LoginAutomation : IDalsavikLoginAutomation
    {
        string m_login;
        /// <summary>
        /// Kept as given and passed unchanged to Login.
        /// </summary>
        byte[] m_encryptedPassword;

        public LoginAutomation(string login, byte[] encryptedPassword)
        {
            m_login = login;
            m_encryptedPassword = encryptedPassword;
        }

        private void CoreStateProcess(Presentation.Messages.CoreStateMessage msg)
        {           
            var action = msg.State;
            if (action == Presentation.Enums.CoreState.Login)
            {
                if (Terminated != null)
                    Terminated(true);

                Presentation.Messages.CoreStateMessage.UnRegister(this);
            }
        }

        public void Execute()
        {
            Presentation.Messages.CoreStateMessage.Register(this, CoreStateProcess);            
           
            //start
            ViewModelLocator.Instance.Login.PropertyChanged += Login_PropertyChanged;
        }

        /// <summary>
        /// The handler unsubscribes before calling Login, so a further change to the connection
        /// state during the login cannot start a second attempt.
        /// </summary>
        void Login_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LoginConnectionState")
            {
                if (ViewModelLocator.Instance.Login.LoginConnectionState == Presentation.ViewModel.LoginViewModel.ConnectionState.None)
                {
                    ViewModelLocator.Instance.Login.PropertyChanged -= Login_PropertyChanged;
                    ViewModelLocator.Instance.Login.Login(m_login, m_encryptedPassword);
                }
            }
        }

        public Action<bool> Terminated { get; set; }
    }
}
