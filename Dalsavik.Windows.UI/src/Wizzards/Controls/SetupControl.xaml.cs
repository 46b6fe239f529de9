/*
 * Wizard page for setting up sound. It allows back, next and quit but not skip, and its Apply
 * passes on to the embedded audio control's OnApply, so that control's apply step runs only when
 * the wizard applies this page.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for SetupControl.xaml
    /// </summary>
    public partial class SetupControl : UserControl, IPageInfos
    {
        public SetupControl()
        {
            InitializeComponent();
        }


        public void Apply()
        {
            AudioCtrl.OnApply();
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
            get { return "Set up sound on your computer"; }
        }
    }
}
