/*
 * Wraps a requested application state and an optional parameter in a message sent on MVVM Light's
 * shared default messenger. Senders call Send, either on an instance or through the static helper
 * that builds one; recipients subscribe with Register and stop receiving with UnRegister.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Dalsavik.Windows.UI.MainWindowTools
{
    public class ApplicationStateMessage
    {
        public ApplicationStateMessage(ApplicationState state, object param = null)
        {
            this.NewState = state;
            this.Param = param;
        }

        public ApplicationState NewState { get; protected set; }
        /// <summary>
        /// Param stays null unless the sender passed one.
        /// </summary>
        public object Param { get; protected set; }

        public void Send()
        {
            Messenger.Default.Send<ApplicationStateMessage>(this);
        }


        public static void Send(ApplicationState msg, object param = null)
        {
            var msgobj = new ApplicationStateMessage(msg, param);
            var obj = msgobj;
            obj.Send();
        }

        public static void Register(object recipient, System.Action<ApplicationStateMessage> action )
        {
            Messenger.Default.Register<ApplicationStateMessage>(recipient, action);
        }

        public static void UnRegister(object recipient)
        {
            Messenger.Default.Unregister<ApplicationStateMessage>(recipient);
        }
    }
}
