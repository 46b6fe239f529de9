namespace Dalsavik.Tools.Threading
{
    using System;
    using System.Threading;
    using System.Windows.Threading;

    /// <summary>
    /// A named background thread running its own dispatcher: work queued with BeginInvoke runs
    /// there one item at a time, in priority then queue order, until Stop.
    /// </summary>
    public class CustomDispatcher
    {
        private readonly Dispatcher m_Dispatcher;
        private DispatcherFrame m_Frame;

        public CustomDispatcher(string name, ThreadPriority priority)
        {
            var started = new ManualResetEvent(false);
            Dispatcher dispatcher = null;
            var thread = new Thread(() =>
            {
                dispatcher = Dispatcher.CurrentDispatcher;
                m_Frame = new DispatcherFrame();
                started.Set();
                Dispatcher.PushFrame(m_Frame);
            });
            thread.Name = name;
            thread.Priority = priority;
            thread.IsBackground = true;
            thread.Start();
            started.WaitOne();
            m_Dispatcher = dispatcher;
        }

        public DispatcherOperation BeginInvoke(Action action, DispatcherPriority priority = DispatcherPriority.Normal)
        {
            return m_Dispatcher.BeginInvoke(priority, action);
        }

        /// <summary>
        /// Ends the thread once the work already queued has run; work queued afterwards is dropped.
        /// </summary>
        public void Stop()
        {
            BeginInvoke(() => m_Frame.Continue = false, DispatcherPriority.SystemIdle);
        }
    }
}
