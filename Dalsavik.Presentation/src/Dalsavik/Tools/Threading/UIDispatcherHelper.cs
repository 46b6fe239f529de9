namespace Dalsavik.Tools.Threading
{
    using System;
    using GalaSoft.MvvmLight.Threading;

    public static class UIDispatcherHelper
    {
        /// <summary>
        /// Runs the action on the UI thread and returns when it has run: at once when called from
        /// the UI thread, else queued on it and waited for (Mono's Dispatcher.Invoke from another
        /// thread never returns); what the action throws is thrown here, as Invoke does.
        /// </summary>
        public static void CheckInvokeOnUI(Action action)
        {
            if (DispatcherHelper.UIDispatcher == null || DispatcherHelper.UIDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                Exception failure = null;
                using (var done = new System.Threading.ManualResetEvent(false))
                {
                    DispatcherHelper.UIDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() =>
                    {
                        try
                        {
                            action();
                        }
                        catch (Exception e)
                        {
                            failure = e;
                        }
                        finally
                        {
                            done.Set();
                        }
                    }));
                    done.WaitOne();
                }
                if (failure != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
                }
            }
        }
    }
}
