/*
 * Code-behind for a meetings view that only loads its XAML. Its content and behaviour come from
 * markup and bindings.
 */
namespace Dalsavik.Windows.UI.ViewsControls {
    using System.Windows;
    using System.Windows.Controls;
    using Dalsavik.Presentation;
    using Dalsavik.Presentation.Data.ConferenceHistory;
    using Dalsavik.Windows.Common.ApplicationMessage;
    using Dalsavik.Windows.UI.Commands.ContactView;

    /// <summary>
    /// Interaction logic for MeetingsView.xaml
    /// </summary>
    public partial class MeetingsView : UserControl {
        public MeetingsView() {
            InitializeComponent();
        }
    }
}
