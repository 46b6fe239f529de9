/*
 * Sends a core state through the messaging layer and reads which application screen
 * CoreMessageProcess announces in reply. It pumps the current thread's dispatcher so that the work
 * the process queues there gets to run.
 */
using System.Windows.Threading;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.Messages;
using Dalsavik.Windows.Common.ApplicationMessage;
using GalaSoft.MvvmLight.Threading;
using Xunit;

namespace Dalsavik.Windows.UI.Tests
{
    public class CoreMessageProcessTests
    {
        private static ApplicationState? ScreenAfter(CoreState state, object param = null)
        {
            // DispatcherHelper takes the current thread's dispatcher as its UI dispatcher, which
            // is the one pumped below.
            DispatcherHelper.Initialize();
            CoreMessageProcess.Start();
            ApplicationState? shown = null;
            var recipient = new object();
            ApplicationStateMessage.Register(recipient, msg => shown = msg.NewState);
            CoreStateMessage.Send(state, param);
            // Runs what the process queued on the UI dispatcher.
            var frame = new DispatcherFrame();
            // This Background callback runs after anything queued at a higher priority, then ends
            // the frame so PushFrame returns.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(f => ((DispatcherFrame)f).Continue = false), frame);
            Dispatcher.PushFrame(frame);
            // Unregistering stops a later call from writing into this call's captured variable.
            ApplicationStateMessage.UnRegister(recipient);
            return shown;
        }

        [Fact]
        public void AnOpenedSessionShowsTheContactListAndADisconnectionTheLoginScreen()
        {
            Assert.Equal(ApplicationState.Contacts, ScreenAfter(CoreState.Login));
            Assert.Equal(ApplicationState.Login, ScreenAfter(CoreState.Disconnected));
            // After the disconnection, the process's own ApplicationState must also read Login.
            Assert.Equal(ApplicationState.Login, CoreMessageProcess.Instance.ApplicationState);
        }
    }
}
