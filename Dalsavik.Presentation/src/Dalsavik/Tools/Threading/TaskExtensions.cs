namespace Dalsavik.Tools.Threading
{
    using System;
    using System.Threading.Tasks;

    public static class TaskExtensions
    {
        /// <summary>
        /// Disposes the task if it has ended, optionally waiting for it first; a task that failed
        /// or was cancelled does not throw here.
        /// </summary>
        public static void TryDispose(this Task task, bool waitForEnd = false)
        {
            try
            {
                if (waitForEnd)
                {
                    task.Wait();
                }
            }
            catch (AggregateException)
            {
            }

            if (task.IsCompleted)
            {
                task.Dispose();
            }
        }
    }
}
