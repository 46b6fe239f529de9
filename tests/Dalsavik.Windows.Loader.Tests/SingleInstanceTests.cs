/*
 * Exercises SingleInstance inside one process. An owner thread claims a fresh id and pumps a
 * dispatcher, and then a second claim on the main thread must fail and hand its arguments to the
 * first instance. The test class itself is the ISingleInstanceApp that receives those arguments,
 * and it completes a TaskCompletionSource that the test waits on.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Microsoft.Shell;
using Xunit;

namespace Dalsavik.Windows.Loader.Tests
{
    public class SingleInstanceTests : ISingleInstanceApp
    {
        private readonly TaskCompletionSource<IList<string>> received = new TaskCompletionSource<IList<string>>();

        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            // SetResult throws on a second call, so a repeated hand-off would surface as an error.
            received.SetResult(args);
            return true;
        }

        [Fact]
        public void SecondLaunchHandsItsArgumentsToTheFirst()
        {
            // A fresh Guid keeps this id apart from any other instance running at the same time.
            string id = "Dalsavik.Tests." + Guid.NewGuid();
            SingleInstance<SingleInstanceTests>.Current = () => this;
            bool first = false;
            var frame = new DispatcherFrame();
            Dispatcher dispatcher = null;
            var ready = new ManualResetEvent(false);
            // The owner thread captures its dispatcher and pumps it, which gives calls into the
            // first instance a thread to run on. ready guarantees that first and dispatcher are
            // set before the main thread reads them.
            var owner = new Thread(() =>
            {
                first = SingleInstance<SingleInstanceTests>.InitializeAsFirstInstance(id);
                dispatcher = Dispatcher.CurrentDispatcher;
                ready.Set();
                Dispatcher.PushFrame(frame);
            });
            owner.Start();
            ready.WaitOne();
            try
            {
                Assert.True(first);
                Assert.False(SingleInstance<SingleInstanceTests>.InitializeAsFirstInstance(id));
                Assert.True(received.Task.Wait(10000));
                // Both claims run in this process, so the arguments handed over equal this
                // process's own.
                Assert.Equal(Environment.GetCommandLineArgs(), received.Task.Result);
            }
            finally
            {
                // Ending the frame through the owner's dispatcher lets PushFrame return and the
                // thread finish before Cleanup runs.
                dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => frame.Continue = false));
                owner.Join(5000);
                SingleInstance<SingleInstanceTests>.Cleanup();
            }
        }
    }
}
