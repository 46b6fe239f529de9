/*
 * Popup content for an account that has not been validated. It keeps a resend action supplied by
 * the caller. Each of its buttons closes the popup by executing the shared PopupsCommands.Close
 * command with the popup as target, wrapped in MVVM Light's CheckBeginInvokeOnUI so it runs on the
 * UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Dalsavik.Windows;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for "AccountNotValidatedPopup".xaml
    /// </summary>
    public partial class AccountNotValidatedPopup
        : UserControl
        , IMessageContent
    {
        #region fields

        #endregion
        public AccountNotValidatedPopup(Action resend)
        {
            this.InitializeComponent();
            OnResend = resend;
        }

        /// <summary>
        /// Public and settable, so the action can be replaced after construction; null is allowed.
        /// </summary>
        public System.Action OnResend
        {
            get;
            set;
        }

        /// <summary>
        /// Runs the resend callback first, when one exists, and then closes the popup. With no
        /// callback the button only closes it.
        /// </summary>
        private void BtResend_Click(object sender, RoutedEventArgs e)
        {
            if (OnResend != null)
                OnResend();

            // CheckBeginInvokeOnUI runs the delegate immediately when already on the UI thread;
            // otherwise it queues the delegate to the dispatcher.
            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                MainWindowTools.PopupsCommands.Close.Execute(null, this);
            });
        }

        /// <summary>
        /// Closes the popup and does nothing else.
        /// </summary>
        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                MainWindowTools.PopupsCommands.Close.Execute(null, this);
            });
        }

        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                MainWindowTools.PopupsCommands.Close.Execute(null, this);
            });
        }
    }
}
