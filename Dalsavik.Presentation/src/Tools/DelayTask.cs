/*
 * Runs an action once, a fixed delay after the latest request. Each ExecuteTaskRequest restarts a
 * one-shot timer, so requests made before the delay elapses collapse into one run. The timer fires
 * on a pool thread, which posts the action through an AsyncOperation captured at construction. The
 * action therefore runs on the constructing thread's synchronization context. Dispose stops the
 * timer and drops the action, and with autoDispose the task disposes itself after its run.
 */
namespace Dalsavik.Presentation.Tools
{
    using System;
    using System.ComponentModel;
    using System.Threading;

    public class DelayTask : IDisposable
    {
        // Synchronization primitives
        private Timer _timer;
        private readonly object _syncRoot = new object();
        private readonly bool _autoDispose;

        // Data
        private Action _action;
        private AsyncOperation _asyncOp;

        private int _delay = 50;

        public DelayTask(Action action, int delayInMs, bool autoDispose)
        {
            if (action == null)
            {
                throw new ArgumentNullException();
            }

            _timer = new Timer(OnExecuteAction);
            _action = action;
            // Captures SynchronizationContext.Current now, so construct on the UI thread if the
            // action must run there.
            _asyncOp = AsyncOperationManager.CreateOperation(null);

            _delay = delayInMs;

            _autoDispose = autoDispose;
        }

        public DelayTask(Action action, int delayInMs)
            : this(action, delayInMs, false) { }

        private void OnExecuteAction(object state)
        {
            lock (_syncRoot)
            {
                // Dispose may null the timer while a callback is already queued, and the shared
                // lock makes this check reliable.
                if (_timer == null)
                {
                    return;
                }

                // Change the timer to infinite to prevent multiple runs
                _timer.Change(Timeout.Infinite, Timeout.Infinite);

                _asyncOp.Post(ExecuteCallback, null);
            }
        }

        private void ExecuteCallback(object state)
        {
            var action = _action;
            if (action == null)
            {
                return;
            }

            action.Invoke();

            if (_autoDispose)
            {
                Dispose();
            }
        }

        public void ExecuteTaskRequest()
        {
            // A call made before the delay elapses pushes the run back by a full delay.
            _timer.Change(_delay, Timeout.Infinite);
        }

        public void Dispose()
        {
            lock (_syncRoot)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }

                _asyncOp = null;
                _action = null;
            }
        }

        public static void Execute(Action action, int delay)
        {
            var r = new DelayTask(action, delay, true);
            r.ExecuteTaskRequest();
        }
    }
}
