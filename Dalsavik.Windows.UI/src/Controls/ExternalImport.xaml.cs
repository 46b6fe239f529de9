/*
 * Wraps an import view model in a user control and turns its events into two outcomes for the
 * host: OnImportTerminated when the model's in-progress flag becomes false, and OnImportFailed
 * when the model reports a cancel or an already linked account. Assigning Import makes the model
 * the data context and subscribes to it. Finished, also reached through Dispose, removes those
 * subscriptions and hands the model back to the locator's external networks. A collection view
 * filter used by the markup lets through only matches flagged as new contacts.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// Interaction logic for ExternalImport.xaml
    /// </summary>
    public partial class ExternalImport : UserControl, IDisposable, INotifyPropertyChanged
    {
        public event EventHandler OnImportTerminated;
        public event EventHandler OnImportFailed;

        private ExternalImportViewModel m_Import;

        /// <summary>
        /// Setting the model also makes it the binding source for the markup; a null value clears
        /// the data context and subscribes nothing.
        /// </summary>
        public ExternalImportViewModel Import
        {
            get { return m_Import; }
            set 
            {
                m_Import = value;
                this.DataContext = m_Import;
                if (m_Import != null)
                {
                    m_Import.OnAccountAllreadyLinked += new EventHandler(m_Import_OnAccountAllreadyLinked);
                    m_Import.OnCancelImport += new EventHandler(m_Import_OnCancelImport);
                    m_Import.PropertyChanged += m_Import_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// The import has ended once the model leaves ImportInProgress.
        /// </summary>
        void m_Import_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to the in-progress property whose current value is false ends the
            // import; other property changes are ignored.
            if (e.PropertyName == ExternalImportViewModel.ImportInProgressPropertyName && !m_Import.ImportInProgress && OnImportTerminated != null)
                OnImportTerminated(this, null);
        }

        void m_Import_OnCancelImport(object sender, EventArgs e)
        {
            if (OnImportFailed != null)
                OnImportFailed(this, null);
        }

        void m_Import_OnAccountAllreadyLinked(object sender, EventArgs e)
        {
            if (OnImportFailed != null)
                OnImportFailed(this, null);
        }

        public ExternalImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs Import to be set, since it dereferences the model; once the model is released it
        /// should not be used by this control again.
        /// </summary>
        public void Finished()
        {
            m_Import.OnAccountAllreadyLinked -= new EventHandler(m_Import_OnAccountAllreadyLinked);
            m_Import.OnCancelImport -= new EventHandler(m_Import_OnCancelImport);
            m_Import.PropertyChanged -= m_Import_PropertyChanged;
            Presentation.ViewModelLocator.Instance.ExternalNetworks.ReleaseImportModel(m_Import);
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            Finished();
        }

        #endregion



        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            Matche cur = e.Item as Matche;
            // Matches that are not new contacts are hidden from the filtered view.
            e.Accepted = cur.IsNewContact;
        }
    }
}
