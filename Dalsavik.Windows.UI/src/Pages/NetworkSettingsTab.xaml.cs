/*
 * Settings tab that keeps a NetworkViewModel taken from its DataContext. Apply saves that model's
 * configuration and Cancel reloads it. The field is refreshed both when DataContext changes and
 * when the template is applied. The port text box handlers let only digits be typed.
 */
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

using Dalsavik.Windows.Common;
using Dalsavik.Presentation;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Pages
{
    public partial class NetworkSettingsTab : InteractiveTabItem
    {
        /// <summary>
        /// Matches any run of non-digit characters, so "a" or "8a" is rejected and "8080" passes.
        /// </summary>
        private static readonly Regex regex = new Regex("[^0-9]+");
        private NetworkViewModel m_NetworkModel;

        public NetworkSettingsTab()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(NetworkSettingsTab_DataContextChanged);
        }

        void NetworkSettingsTab_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext that is not a NetworkViewModel throws here, and a null one leaves the
            // field null, so OnApply and OnCancel need the model to be set first.
            m_NetworkModel = (NetworkViewModel)this.DataContext;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            m_NetworkModel = (NetworkViewModel)this.DataContext;
        }

        #region IInteractiveContent Members

        public override void OnApply()
        {
            base.OnApply();
            m_NetworkModel.SaveConfiguration();
        }

        public override void OnCancel()
        {
            base.OnCancel();
            // Reloading the stored configuration into the model drops the edits made on this tab.
            m_NetworkModel.LoadConfiguration();
        }

        private void PortTB_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true swallows the input, so any text that contains a non-digit
            // never reaches the box.
            e.Handled = regex.IsMatch(e.Text);
        }

        private void PortTB_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is blocked through the key event, separately from the text filter.
            e.Handled = e.Key == Key.Space;
        }

  

        #endregion
    }
}
