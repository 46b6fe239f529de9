using GalaSoft.MvvmLight.Messaging;
using System;

namespace Dalsavik.Windows.Common.ApplicationMessage
{
    /// <summary>
    /// Application state message used to notify modules, plugin... of specific state.
    /// </summary>
    public class ApplicationStateMessage
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="state">Application new state.</param>
        /// <param name="param">State specific object, can be null.</param>
        public ApplicationStateMessage(ApplicationState state, Object param = null)
        {
            NewState = state;
            Param = param;
        }

        /// <summary>
        /// New application state.
        /// </summary>
        public ApplicationState NewState { get; protected set; }

        /// <summary>
        /// State parameter.
        /// </summary>
        public Object Param { get; protected set; }

        /// <summary>
        /// Send this message.
        /// </summary>
        public void Send()
        {
            // Delivery goes through the same default messenger as command messages, but only
            // recipients registered for ApplicationStateMessage get it.
            Messenger.Default.Send(this);
        }


        /// <summary>
        /// Send an application state message.
        /// </summary>
        /// <param name="msg">New state.</param>
        /// <param name="param">State params.</param>
        public static void Send(ApplicationState msg, Object param = null)
        {
            // Param is passed through as given and may be null, so each recipient has to check it
            // against the state it expects.
            ApplicationStateMessage cmd = new ApplicationStateMessage(msg, param);
            cmd.Send();
        }

        /// <summary>
        /// Register an aostract action to receive applcation stats message.
        /// All modules, plgins use this way to do an internal communication.
        /// </summary>
        /// <param name="recipient">Registrar.</param>
        /// <param name="action">Action performed on state message recpetion.</param>
        public static void Register(Object recipient, Action<ApplicationStateMessage> action)
        {
            // The recipient object is the key that UnRegister uses later, so pass the same
            // instance to both calls.
            Messenger.Default.Register<ApplicationStateMessage>(recipient, action);
        }

        /// <summary>
        /// Unregister a recipient for modules state messages.
        /// </summary>
        /// <param name="recipient">Recipient instance.</param>
        public static void UnRegister(Object recipient)
        {
            // Removes only the state-message registrations of this recipient; command-message
            // registrations made on the same object are kept.
            Messenger.Default.Unregister<ApplicationStateMessage>(recipient);
        }

    }
}
