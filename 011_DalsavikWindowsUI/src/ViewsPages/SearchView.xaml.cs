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
    }
}
