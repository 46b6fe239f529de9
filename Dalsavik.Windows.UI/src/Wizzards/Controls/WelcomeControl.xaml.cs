/*
 * Wizard page with an empty title and nothing to apply; its permissions are fixed, allowing back
 * and next but neither quit nor skip.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for WelcomeControl.xaml
    /// </summary>
    public partial class WelcomeControl : UserControl, IPageInfos
    {
        public WelcomeControl()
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

        /// <summary>
        /// Quit is the one permission this page denies that the get-started page grants.
        /// </summary>
        public bool CanQuit
        {
            get { return false; }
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
