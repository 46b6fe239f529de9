/*
 * Hosts a browser that loads an external network's sign-in URL and watches its navigation to tell
 * when sign-in ends. Error pages on the site's host cancel the login through the shared view model
 * and close the window. Success pages close it without cancelling. The cancel button and the
 * browser's own close request also cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Windows.Common.CustomWindow;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.UI
{
    /// <summary>
    /// Logique d'interaction pour ExternalLoginWindow.xaml
    /// </summary>
    public partial class ExternalLoginWindow : BorderLessWindow
    {
        #region Private variables

        /// <summary>
        /// The network item serves as both the data context and the URL loaded once the window is
        /// shown.
        /// </summary>
        private ExternalNetworkItem m_ExternalNetwork = null;

        #endregion

        #region Constructors

        public ExternalLoginWindow(ExternalNetworkItem network)
        {
            m_ExternalNetwork = network;

            this.MinWidth = 800;
            this.MinHeight = 600;
            this.Width = 800;
            this.Height = 600;

            InitializeComponent();

            DataContext = m_ExternalNetwork;

            Loaded += new RoutedEventHandler(ExternalLoginWindow_Loaded);
        }

        #endregion

        #region Private methods

        private void Cancel()
        {
            ViewModelLocator.Instance.ExternalNetworks.CancelLogin();

            Close();
        }

        #endregion

        #region Events

        private void ExternalLoginWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Opens the network's sign-in page.
            wb.Navigate(m_ExternalNetwork.Url);
        }

        private void ie_WindowClosing(bool IsChildWindow, ref bool cancel)
        {
            // This blocks the browser's own close so that Cancel both notifies the view model and
            // closes the window.
            cancel = true;

            Cancel();
        }

        private void wb_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Only this host is inspected. For example, "/Google-Success" is lowercased, matches,
            // and closes the window. Any other path is ignored, and navigation is never blocked.
            if (e.Uri != null && e.Uri.Host == "www.dalsavik.com")
            {
                switch (e.Uri.LocalPath.ToLower())
                {
                    case "/facebook-error":
                    case "/google-error":
                        Cancel();
                        return;
                    case "/facebook-success":
                    case "/google-success":
                        break;
                    default:
                        return;
                }

                Close();
            }
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Cancel();
        }

        #endregion
    }
}
