using Dalsavik.Presentation.Data;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Interaction logic for UserDetailsView.xaml
    /// </summary>
    public partial class UserDetailsView : DalsavikPage
    {
        public UserDetailsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// param is the contact to show (ShowDetailContact sends a UIContact); the page edits its editor.
        /// </summary>
        public override void NavigateTo(object param)
        {
            (DataContext as UIContactEditor)?.Dispose();
            DataContext = ((UIContact)param).GetEditor();
        }
    }
}
