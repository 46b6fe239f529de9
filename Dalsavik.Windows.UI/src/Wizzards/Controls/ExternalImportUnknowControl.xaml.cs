/*
 * Wizard page that shows an import for a network without starting it. Every navigation command
 * except skip is left enabled, the view model is bound as the data context, and once initialized
 * the model is handed to the embedded import control. StartImport is not called here.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for ExternalImportUnknowControl.xaml
    /// </summary>
    public partial class ExternalImportUnknowControl : PageInfos
    {
        private ExternalImportViewModel m_import;
        private IWizzardControler m_WizzardControler;
        public ExternalImportUnknowControl(ExternalImportViewModel imp, IWizzardControler ctrl)
            : base(ctrl)
        {
            m_import = imp;
            // The base setters notify the controller's commands, so these assignments also refresh
            // the wizard buttons.
            this.CanGoNext = true;
            this.CanSkip = false;
            this.CanGoBack = true;
            this.CanQuit = true;
            m_WizzardControler = ctrl;
            this.DataContext = m_import;
            InitializeComponent();
        }

        

        public override string Title
        {
            get
            {
                return " Importing contacts from " + m_import.Network.ToString();
            }
        }

       

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            import.Import = m_import;
                   
        }
        
    }
}
