using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Interaction logic for SearchView.xaml
    /// </summary>
    public partial class SearchView : DalsavikPage
    {
        public SearchView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A network (ShowExternalContactImport, sent by the social shortcuts) opens its import in the
        /// frame and starts it, as MainContactsPage does for the invitation control.
        /// </summary>
        public override void NavigateTo(object param)
        {
            if (param is ExternalNetwork)
            {
                var view = new ExternalImportView((ExternalNetwork) param);
                SocialFrame.Navigate(view);
                view.StartImport();
            }
        }
    }
}
