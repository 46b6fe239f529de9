/*
 * Page showing one conference history entry. NavigateTo extracts the entry from whatever was
 * passed in and binds it as the DataContext.
 */
namespace Dalsavik.Windows.UI.ViewsPages {
    using System.Windows;
    using System.Windows.Controls;
    using Dalsavik.Presentation.Data;
    using Dalsavik.Presentation.Data.ConferenceHistory;
    using Dalsavik.Windows.UI.Commands.ContactView;
    using Dalsavik.Windows.UI.Controls;

    /// <summary>
    /// Interaction logic for ActivityDetailsView.xaml
    /// </summary>
    public partial class ActivityDetailsView : DalsavikPage {

        public ActivityDetailsView() {

            InitializeComponent();
        }

        /// <summary>
        /// Accepts an IUIConferenceHistory directly, or one of two command types whose
        /// ConferenceHistory is used only when isValid is true. Any other argument, or an invalid
        /// command, sets DataContext to null and clears the page.
        /// </summary>
        public override void NavigateTo(object param) {

            IUIConferenceHistory history = null;

            if (param is IUIConferenceHistory) {
                history = param as IUIConferenceHistory;
            } else if (param is DisplayConferenceHistoryViewCommand) {
                var cmd = param as DisplayConferenceHistoryViewCommand;

                if (cmd.isValid) {
                    history = cmd.ConferenceHistory;
                }
            } else if (param is DisplayConferenceScheduledViewCommand) {
                var cmd = param as DisplayConferenceScheduledViewCommand;

                if (cmd.isValid) {
                    history = cmd.ConferenceHistory;
                }
            }

            this.DataContext = history;
        }
      
    }
}
