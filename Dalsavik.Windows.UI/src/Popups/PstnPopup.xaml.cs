/*
 * Popup content for a conference's dial-in details. The UIConferenceInfo passed in becomes the
 * DataContext, and OK closes the popup and then saves that object.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Dalsavik.Windows;
using Dalsavik.Windows.UI;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Presentation.Messages.Contents;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for PstnPopup.xaml
    /// </summary>
    public partial class PstnPopup
        : UserControl
        , IMessageContent
    {
        #region Data
        Presentation.Data.UIConferenceInfo m_confInfos;

        #endregion

        #region Contructors
        public PstnPopup(Presentation.Data.UIConferenceInfo elem)
        {
            // The DataContext is set before InitializeComponent, so bindings created while the
            // XAML loads already see the conference info.
            m_confInfos = elem;
            DataContext = m_confInfos;

            InitializeComponent();
        }

        #endregion

        #region implementation
        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // The popup closes before SaveInfos runs, so it is already gone if saving fails.
            MainWindowTools.PopupsCommands.Close.Execute(null, this);
            m_confInfos.SaveInfos();
        }

        #endregion
    }
}
