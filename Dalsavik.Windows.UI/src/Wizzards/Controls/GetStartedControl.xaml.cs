/*
 * Plain wizard page with an empty title and nothing to apply. It allows back, next and quit but
 * not skip, and its permissions are fixed, so it never notifies the wizard's commands of a change.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for GetStartedControl.xaml
    /// </summary>
    public partial class GetStartedControl : UserControl, IPageInfos
    {
        public GetStartedControl()
        {
            InitializeComponent();
        }

        public void Apply()
        {
            
        }

        public bool CanGoBack
        {
            get { return true; }
        }

        public bool CanGoNext
        {
            get { return true; }
        }

        public bool CanQuit
        {
            get { return true; }
        }

        public bool CanSkip
        {
            get { return false; }
        }

        public string Title
        {
            get { return string.Empty; }
        }
    }
}
