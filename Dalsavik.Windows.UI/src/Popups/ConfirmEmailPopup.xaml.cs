/*
 * Popup that shows an email address in TbEmail with Create and Cancel buttons. Each button runs
 * its optional callback and then closes the popup through PopupsCommands.Close on the UI thread.
 * Email reads and writes the text box directly, so Email returns whatever the user has typed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Windows.UI.MainWindowTools;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for ConfirmEmailPopup.xaml
    /// </summary>
    public partial class ConfirmEmailPopup : UserControl, IMessageContent
    {
        public ConfirmEmailPopup()
        {
            InitializeComponent();
            this.Focusable = true;
        }
        public string Email
        {
            get
            {
                return TbEmail.Text;
            }
            set
            {
                TbEmail.Text = value;
            }
        }

        public Action OnCreate { get; set; }
        public Action OnCancel { get; set; }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The callback runs before the close command is issued, so it sees the popup still
            // open.
            if (OnCancel != null)
                OnCancel();
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                PopupsCommands.Close.Execute(null, this);
            });
        }

        private void BtnCreate_Click(object sender, RoutedEventArgs e)
        {
            if (OnCreate != null)
                OnCreate();
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                PopupsCommands.Close.Execute(null, this);
            });
        }
    }
}
