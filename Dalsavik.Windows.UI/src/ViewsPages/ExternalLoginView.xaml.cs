/*
 * Hosts a WebBrowser page for signing in to an external network and cancels the login when the
 * page reports failure. The network item becomes the data context. After each navigation the
 * browser is put in silent mode through COM. A window hook and the Navigating handler both cancel
 * through the shared login view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Media.Effects;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Windows.UI.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace Dalsavik.Windows.UI.ViewsPages
{
    public partial class ExternalLoginView : DalsavikPage
    {
        // registered message for auto-close
        private const int WM_PARENTNOTIFY = 0x0210;
        private const int WM_DESTROY = 0x0002;

        private ExternalNetworkItem m_ExternalNetwork;

        /// <summary>
        /// Reaches the native browser behind the WPF control: the document's COM service provider
        /// is queried for the IWebBrowserApp service as IWebBrowser2, and Silent is set through
        /// late-bound IDispatch. If there is no document or provider yet, nothing happens.
        /// </summary>
        public static void SetSilent(WebBrowser browser, bool silent)
        {
            if (browser == null)
                throw new ArgumentNullException("browser");

            // get an IWebBrowser2 from the document
            IOleServiceProvider sp = browser.Document as IOleServiceProvider;
            if (sp != null)
            {
                Guid IID_IWebBrowserApp = new Guid("0002DF05-0000-0000-C000-000000000046");
                Guid IID_IWebBrowser2 = new Guid("D30C1661-CDAF-11d0-8A3E-00C04FC9E26E");

                object webBrowser;
                sp.QueryService(ref IID_IWebBrowserApp, ref IID_IWebBrowser2, out webBrowser);
                if (webBrowser != null)
                {
                    webBrowser.GetType().InvokeMember("Silent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.PutDispProperty, null, webBrowser, new object[] { silent });
                }
            }
        }

        public ExternalLoginView( ExternalNetworkItem network )
        {
            m_ExternalNetwork = network;
           
            InitializeComponent();

            this.DataContext = m_ExternalNetwork;

            // Silent mode is set after each navigation, once a document exists to query.
            wb.Navigated += new System.Windows.Navigation.NavigatedEventHandler( wb_Navigated );
            wb.MessageHook += new System.Windows.Interop.HwndSourceHook( wb_MessageHook ); //Handling auto-close on external login UI
        }


        /// <summary>
        /// Handling auto closing external login UI
        /// </summary>
        IntPtr wb_MessageHook( IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled )
        {
            // WM_PARENTNOTIFY with WM_DESTROY in wParam
            if( msg == WM_PARENTNOTIFY && wParam.ToInt32() == 0x0002 )
            {
                // A parent-notify whose wParam is WM_DESTROY means a child window of the browser
                // is being destroyed, so the external login is cancelled; handled stays false and
                // zero is returned, so normal processing continues.
                ViewModelLocator.Instance.Login.CancelExternalLogin();            
            }

            return IntPtr.Zero;
        }

        void wb_Navigated( object sender, System.Windows.Navigation.NavigationEventArgs e )
        {
            SetSilent( this.wb, true );
        }

        #region Properties

        /// <summary>
        /// Forwards to the login view model, so the value lives there rather than on this page.
        /// </summary>
        public bool AutoLogin
        {
            get
            {
                return ViewModelLocator.Instance.Login.AutoLogin;
            }
            set
            {
                ViewModelLocator.Instance.Login.AutoLogin = value;
            }
        }

        #endregion // properties


        #region Handlers

        private void wb_Navigating( object sender, System.Windows.Navigation.NavigatingCancelEventArgs e )
        {
            // Only the fbconnect scheme is inspected; a host of failed, compared
            // case-insensitively, cancels the login, and all other navigations proceed.
            if( e.Uri.Scheme == "fbconnect" )
            {
                switch( e.Uri.Host.ToLower() )
                {

                    case "failed":
                        ViewModelLocator.Instance.Login.CancelExternalLogin();
                        break;
                }
            }
        }

        private void DockPanel_Unloaded( object sender, RoutedEventArgs e )
        {
            // Removing a freshly built delegate still unhooks the handler, because delegate
            // equality compares target and method.
            wb.MessageHook -= new System.Windows.Interop.HwndSourceHook( wb_MessageHook );
        }

        #endregion



        [ComImport, Guid( "6D5140C1-7436-11CE-8034-00AA006009FA" ), InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
        interface IOleServiceProvider
        {
            [PreserveSig]
            int QueryService( [In] ref Guid guidService, [In] ref Guid riid, [MarshalAs( UnmanagedType.IDispatch )] out object ppvObject );
        }   
    }
}
