/*
 * Popup content that explains how to schedule. One handler closes the popup through the shared
 * Close command, run on the UI thread. Another builds a calendar file for tomorrow and opens it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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
    /// Interaction logic for "HowToSchedulePopup".xaml
    /// </summary>
    public partial class HowToSchedulePopup
        : UserControl
        , IMessageContent
    {
        #region fields

        #endregion
        public HowToSchedulePopup()
        {
            this.InitializeComponent();
        }

        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(delegate
            {
                MainWindowTools.PopupsCommands.Close.Execute(null, this);
            });
        }

        private void Run_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The date is midnight tomorrow in local time. Process.Start is given the returned
            // path, so the shell opens it with whatever program is registered for that file type.
            var filePath = Tools.IcsGenerator.Generate(DateTime.Today.AddDays(1));
            System.Diagnostics.Process.Start(filePath);
        }
    }
}
