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
        /// param is the contact to show (ShowDetailContact sends a UIContact).
        /// </summary>
        public override void NavigateTo(object param)
        {
            DataContext = param;
        }
    }
}
