using GalaSoft.MvvmLight.Messaging;
using System;

namespace Dalsavik.Windows.Common.ApplicationMessage
{
    /// <summary>
    /// Application state message used to notify modules, plugin... of specific state.
    /// </summary>
    
    public class ApplicationCommandMessage
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">Application new state.</param>
        /// <param name="param">State specific object, can be null.</param>
        public ApplicationCommandMessage(ApplicationCommand state, Object param = null)
        {
            NewCommand = state;
            Param = param;
        }

        /// <summary>
        /// New Command
        /// </summary>
        public ApplicationCommand NewCommand { get; protected set; }

        /// <summary>
        /// New Command Parameter
        /// </summary>
        public Object Param { get; protected set; }        

        /// <summary>
        /// Posts this instance through the shared MVVM Light default messenger, so every recipient
        /// registered for ApplicationCommandMessage receives it on the sending thread.
        /// </summary>
        public void Send()
        {
            Messenger.Default.Send(this);
        }


        /// <summary>
        /// Send an application state message.
        /// </summary>
        /// <param name="msg">New Command</param>
        /// <param name="param">Command Parameter</param>
        public static void Send(ApplicationCommand msg, Object param = null)
        {
            // Builds a fresh message for each call, so recipients that keep a reference never see
            // it change, because the setters are protected.
            ApplicationCommandMessage cmd = new ApplicationCommandMessage(msg, param);
            cmd.Send();
        }

        /// <summary>
        /// Register an aostract action to receive applcation stats message.
        /// All modules, plgins use this way to do an internal communication.
        /// </summary>
        /// <param name="recipient">Registrar.</param>
        /// <param name="action">Action performed on state message recpetion.</param>
        public static void Register(Object recipient, Action<ApplicationCommandMessage> action)
        {            
            // Registration is keyed by recipient, so UnRegister with the same object removes every
            // action this recipient registered for command messages.
            Messenger.Default.Register<ApplicationCommandMessage>(recipient, action);
        }

        /// <summary>
        /// Unregister a recipient for modules state messages.
        /// </summary>
        /// <param name="recipient">Recipient instance.</param>
        public static void UnRegister(Object recipient)
        {
            // Removes only the command-message registrations of this recipient; registrations for
            // state messages on the same object stay in place.
            Messenger.Default.Unregister<ApplicationCommandMessage>(recipient);
        }

    }
}
