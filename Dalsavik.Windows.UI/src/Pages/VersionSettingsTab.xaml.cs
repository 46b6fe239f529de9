/*
 * Version tab whose only behaviour is to ask the shared status service for an update when the
 * element wired to Run_MouseDown is pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Dalsavik.Windows.Common;
using Dalsavik.Presentation;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Pages
{
    public partial class VersionSettingsTab : InteractiveTabItem
    {

        public VersionSettingsTab()
        {
            InitializeComponent();
        }

        private void Run_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse button triggers the update, and the event is not marked handled.
            ViewModelLocator.Instance.StatusService.Update();
           
        }
    }
}
