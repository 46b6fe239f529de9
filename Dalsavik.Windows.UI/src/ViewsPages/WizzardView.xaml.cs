/*
 * Page hosting the get-started wizard; its Exit event sends the message that starts a conference
 * from the main page.
 */
using System;
using System.Windows;
using Dalsavik.Windows.Common.ApplicationMessage;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Wizzards;

namespace Dalsavik.Windows.UI.ViewsPages {
    /// <summary>
    /// Interaction logic for WizzardView.xaml
    /// </summary>
    public partial class WizzardView : DalsavikPage {
        private GetStartedInfos m_ctrl = new GetStartedInfos();

        public WizzardView() {
            // DataContext and the Exit handler are set before InitializeComponent, so the XAML
            // binds to the wizard from the start.
            this.DataContext = this.m_ctrl;
            this.m_ctrl.Exit += this.m_ctrl_Exit;
            this.InitializeComponent();
        }

        void m_ctrl_Exit(object sender, EventArgs e) {
            ApplicationStateMessage.Send(ApplicationState.StartConferenceFromPageMain, null);
        }
    }
}
