using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Adorners.VisualsAdorners
{
    /// <summary>
    /// Logique d'interaction pour AddUserInfos.xaml
    /// </summary>
    public partial class AddUserInfos : Grid
    {
        public AddUserInfos()
        {
            // Must run first, because it loads the panel defined in AddUserInfos.xaml.
            InitializeComponent();
        }
    }
}
