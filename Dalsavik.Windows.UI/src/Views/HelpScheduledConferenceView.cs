/*
 * A help view built on DalsavikPage for scheduled conferences. Its content comes from its XAML,
 * the optional constructor parameter is ignored, and one handler generates a calendar file for
 * tomorrow and opens it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalsavik.Windows;
using Dalsavik.Windows.UI;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Views
{
    /// <summary>
    /// Interaction logic for HelpScheduledConferenceView.xaml
    /// </summary>
    public partial class HelpScheduledConferenceView
        : DalsavikPage
    {
        public HelpScheduledConferenceView(object parm = null)
            : this()
        {
        }

        public HelpScheduledConferenceView()
        {
            InitializeComponent();
        }

        #region Implementation
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Generates the calendar file for midnight tomorrow in local time and hands the returned
        /// path to Process.Start, so the shell opens it with the program registered for that file
        /// type.
        /// </summary>
        private void Run_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var filePath = Tools.IcsGenerator.Generate(DateTime.Today.AddDays(1));
            System.Diagnostics.Process.Start(filePath);
        }
        #endregion

    }
}
