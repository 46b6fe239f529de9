/*
 * Starts an automatic login and reports through Terminated when the core reaches the Login state.
 * Execute registers for core state messages before starting the login, so that state cannot arrive
 * before the handler exists. The handler calls Terminated with true once and then unregisters. If
 * the Login state never arrives, Terminated is never called.
 */
using System;
using Dalsavik.Presentation;
using Dalsavik.Windows.Common.Automation.data;
using Dalsavik.Presentation.Messages;
using Dalsavik.Presentation.Enums;

namespace Dalsavik.Windows.Common.Automation
{
    public class AutoLoginAutomation : IDalsavikLoginAutomation
    {
        public AutoLoginAutomation()
        {
            
        }

        private void CoreStateProcess(CoreStateMessage msg)
        {
            var action = msg.State;
            if (action == CoreState.Login)
            {
                if (Terminated != null)
                    Terminated(true);
                CoreStateMessage.UnRegister(this);
            }
        }

        public void Execute()
        {   //delegate done actions
            CoreStateMessage.Register(this, CoreStateProcess);
            //start
            ViewModelLocator.Instance.Login.DoAutoLoging();
        }

        public Action<bool> Terminated { get; set; }
    }
}
