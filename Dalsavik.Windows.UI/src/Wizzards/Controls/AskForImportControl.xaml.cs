/*
 * Wizard page that asks whether to import contacts; it allows back, next, quit and skip, and
 * applies nothing. Its button sends the shared wizard controller to the import-selection page, a
 * clicked text run opens the privacy address kept in application settings, and the title names the
 * controller's current network.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalsavik.Windows.UI.Controls;
using System.Diagnostics;
namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for AskForImportControl.xaml
    /// </summary>
    public partial class AskForImportControl : UserControl, IPageInfos
    {
        private GetStartedInfos m_WizzardControler;


        public AskForImportControl(GetStartedInfos ctrl)
        {
            m_WizzardControler = ctrl;
            InitializeComponent();
        }


        public void Apply()
        {
            
        }

        public bool CanGoBack { get { return true; } }

        public bool CanGoNext { get { return true; } }

        public bool CanQuit { get { return true; } }

        public bool CanSkip { get{ return true;} }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The page navigates by changing CurrentPage on the controller; it holds no navigation
            // state of its own.
            m_WizzardControler.CurrentPage = GetStartedInfos.Pages.SelectImport;
        }

        private void Run_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start(UI.Properties.Settings.Default.DalsavikPrivacy);
        }

        public string Title
        {
            // The network is read on each call, so the title follows whichever network the
            // controller currently holds.
            get { return "Importing contacts from " + m_WizzardControler.CurentNetwork.ToString(); }
        }
    }
}
