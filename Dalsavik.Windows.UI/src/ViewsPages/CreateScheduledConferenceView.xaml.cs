/*
 * Page for creating or editing a scheduled conference, backed by the shared ScheduledConference
 * view model. Clicking the run element writes an .ics file for tomorrow through IcsGenerator and
 * opens it. The button sends the message that starts a conference from the main page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalsavik.Presentation;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.UI.Controls;
using System.Diagnostics;
using Dalsavik.Windows.UI.Tools;
using Dalsavik.Presentation.Data.ConferenceHistory;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.ViewsPages {
    /// <summary>
    /// Interaction logic for CreateScheduledConferenceView.xaml
    /// </summary>
    public partial class CreateScheduledConferenceView : DalsavikPage {

        /// <summary>
        /// The argument is ignored; this overload only chains to the parameterless constructor.
        /// </summary>
        public CreateScheduledConferenceView(object parm = null)
            : this() {

        }

        public CreateScheduledConferenceView() {
            this.InitializeComponent();
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
        }       

        private void Run_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {

            // Passes the generated path to Process.Start, so the .ics file is opened by whatever
            // handler the system has for it.
            var filepath = IcsGenerator.Generate(DateTime.Today.AddDays(1));
            ProcessStartInfo info = new ProcessStartInfo
            {
                FileName = filepath,
            };
            Process.Start(info);
        }

        #region View Navigation
        public override void NavigateTo(object param) {
            var vm = ViewModelLocator.Instance.ScheduledConference;

            // Only a UIScheduledConferenceHistory loads data. Any other argument leaves the shared
            // view model as it was before.
            if (param != null && param is UIScheduledConferenceHistory) {
                vm.LoadFromSchduled(param as UIScheduledConferenceHistory);
            }

            this.DataContext = vm;

        }
        #endregion


        private void Button_Click(object sender, RoutedEventArgs e) {
            ApplicationStateMessage.Send(ApplicationState.StartConferenceFromPageMain, null);
        }
    }
}
