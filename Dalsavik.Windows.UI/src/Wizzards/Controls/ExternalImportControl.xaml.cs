/*
 * Wizard page that runs an import and locks the wizard until it ends. The constructor disables
 * every navigation command through the base setters, binds the view model and stores the
 * controller. Once initialized, the page gives the model to the embedded import control and starts
 * the import. When the control reports termination, back and next are re-enabled; on failure they
 * are re-enabled and the wizard advances at once. Apply calls Finished on the control, releasing
 * the model, before the base Apply.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Windows.UI.Wizzards.Controls
{
    /// <summary>
    /// Interaction logic for ExternalImportControl.xaml
    /// </summary>
    public partial class ExternalImportControl : PageInfos
    {
        private ExternalImportViewModel m_import;
        private IWizzardControler m_WizzardControler;
        public ExternalImportControl(ExternalImportViewModel imp, IWizzardControler ctrl) :
            base(ctrl)
        {
            m_import = imp;
            this.CanGoNext = false;
            this.CanSkip = false;
            this.CanGoBack = false;
            this.CanQuit = false;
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
            // The model is attached to the control before starting, so the control is already
            // subscribed when the in-progress flag or failure events fire.
            m_import.StartImport();
        }


        public override void Apply()
        {
            this.import.Finished();
            base.Apply();
        }

        private void import_OnImportFailed(object sender, EventArgs e)
        {
            // CheckBeginInvokeOnUI runs the lambda at once when already on the UI thread and
            // queues it there otherwise, so the command-state setters run on the dispatcher.
            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                    {
                        this.CanGoNext = true;
                        this.CanGoBack = true;
                        // Next is enabled before NextCommand runs, so the advance happens with the
                        // page already allowing it.
                        if (m_WizzardControler != null)
                            m_WizzardControler.NextCommand.Execute(null);
                    });
        }

        private void import_OnImportTerminated(object sender, EventArgs e)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    this.CanGoNext = true;
                    this.CanGoBack = true;
                });
        }
    }
}
