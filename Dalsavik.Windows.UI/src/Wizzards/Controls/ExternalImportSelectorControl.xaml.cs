/*
 * Wizard page for choosing a network to search or import contacts from. It binds to itself, never
 * allows skipping, allows back, next and quit, and applies nothing. When the embedded invitation
 * control raises its import event, the chosen network is passed to the wizard info's DoImport.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Windows.UI.Controls;
namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for ExternalImportSelectorControl.xaml
    /// </summary>
    public partial class ExternalImportSelectorControl : UserControl, IPageInfos
    {
        private GetStartedInfos m_infos;

        public ExternalImportSelectorControl(GetStartedInfos infos)
        {
            m_infos = infos;
            // The data context is set before InitializeComponent, so markup bindings resolve
            // against this page's own properties, such as Title.
            this.DataContext = this;
            InitializeComponent();
        }

        public void Apply()
        {
            
        }

        public bool CanSkip
        {
            get
            {
                return false;
            }
        }

        public bool CanGoBack
        {
            get { return true; }
        }

        public bool CanGoNext
        {
            get 
            {
                return true; 
            }
        }

        public bool CanQuit
        {
            get { return true; }
        }
        private void ContactsInvitationControl_OnOnImport(object sender, ExternalNetworkEventArgs e)
        {
            // Begin import
            if (m_infos != null)
            {
                // Without wizard info the import request is silently dropped.
                m_infos.DoImport(e.Network);
            }

        }

        public string Title
        {
            get 
            {
                return "Search or import contacts";
            }
        }
    }
}
