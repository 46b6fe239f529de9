/*
 * Page that runs an import through ImportCtrl and navigates back when that import fails.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Dalsavik.Presentation;
using Action = System.Action;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Windows.UI.ViewsPages {
    /// <summary>
    /// Interaction logic for ExternalImportUnknowView.xaml
    /// </summary>
    public partial class ExternalImportUnknowView : Page {

        public ExternalImportUnknowView() {
            InitializeComponent();
            // Takes whichever import is current on the shared view model at construction; a later
            // change is not picked up.
            var vm = ViewModelLocator.Instance.ExternalNetworks.CurentImport;
            this.ImportCtrl.Import = vm;
        }

        /// <summary>
        /// The import does not start on its own; the owner must call this.
        /// </summary>
        public void StartImport() {
            this.ImportCtrl.Import.StartImport();
        }

        #region Events
        private void ImportCtrl_OnImportFailed(object sender, EventArgs e) {
            // NavigationService is null when the page is not hosted in a navigation container.
            if (this.NavigationService != null) {
                this.NavigationService.GoBack();
            }
        }
        #endregion
    }
}
