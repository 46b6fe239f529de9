namespace Dalsavik.Tools.Sys
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    /// <summary>
    /// Items queued with EnqueueItem are handed one at a time, in queue order, to the action on a
    /// single background thread.
    /// </summary>
    public class WorkerQueue<T>
    {
        private readonly BlockingCollection<T> m_Items = new BlockingCollection<T>();
        private readonly Action<T> m_Work;
        private readonly Thread m_Worker;

        public WorkerQueue(Action<T> work)
        {
            m_Work = work;
            m_Worker = new Thread(Consume);
            m_Worker.IsBackground = true;
            m_Worker.Start();
        }

        public void EnqueueItem(T item)
        {
            m_Items.Add(item);
        }

        /// <summary>
        /// Takes no more items; those already queued are still worked. With waitForWorker the call
        /// returns once they are done.
        /// </summary>
        public void Shutdown(bool waitForWorker)
        {
            m_Items.CompleteAdding();
            if (waitForWorker)
            {
                m_Worker.Join();
            }
        }

        private void Consume()
        {
            foreach (T item in m_Items.GetConsumingEnumerable())
            {
                m_Work(item);
            }
        }
    }
}
