namespace Dalsavik.Tools.Threading
{
    using System;
    using GalaSoft.MvvmLight.Threading;

    public static class UIDispatcherHelper
    {
        /// <summary>
        /// Runs the action on the UI thread and returns when it has run: at once when called from
        /// the UI thread, else through a blocking Invoke.
        /// </summary>
        public static void CheckInvokeOnUI(Action action)
        {
            if (DispatcherHelper.UIDispatcher == null || DispatcherHelper.UIDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                DispatcherHelper.UIDispatcher.Invoke(action);
            }
        }
    }
}
