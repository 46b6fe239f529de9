/*
 * Page that hosts the import control for one external network. The constructor asks the locator
 * for that network's import model and assigns it to the control, and StartImport forwards to the
 * model. A failed import navigates back, but only when the page has a navigation service.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ExternalNetworks;
namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Interaction logic for ExternalImportView.xaml
    /// </summary>
    public partial class ExternalImportView : Page
    {
        public ExternalImportView(ExternalNetwork network)
        {
            InitializeComponent();
            Presentation.ViewModel.ExternalImportViewModel model = Presentation.ViewModelLocator.Instance.ExternalNetworks.GetImportModel(network);
            ImportCtrl.Import = model;
        }

        public void StartImport()
        {
            ImportCtrl.Import.StartImport();
        }


        private void ImportCtrl_OnImportFailed(object sender, EventArgs e)
        {
            if (NavigationService != null)
                NavigationService.GoBack();
        }
    }
}
