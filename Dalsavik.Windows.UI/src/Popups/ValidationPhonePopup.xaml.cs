/*
 * Shows a phone-number popup bound to a ProfileElementPhone. OK hands the typed text to that
 * element for validation. The popup closes through the shared popup Close command, either on
 * Cancel or once validation reports success.
 */
namespace Dalsavik.Windows.UI.Popups {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Dalsavik.Presentation.Data;
    using GalaSoft.MvvmLight.Threading;
    using Dalsavik.Presentation.Messages.Contents;

    /// <summary>
    /// Logique d'interaction pour ValidationPhonePopup.xaml
    /// </summary>
    public partial class ValidationPhonePopup : UserControl, IMessageContent {
        ProfileElementPhone m_element;

        public ValidationPhonePopup(ProfileElementPhone elem) {
            this.m_element = elem;
            this.DataContext = m_element;
            this.InitializeComponent();
            this.Loaded += this.ResetPaswordPopup_Loaded;
        }

        void ResetPaswordPopup_Loaded(object sender, RoutedEventArgs e) {
            // Making OK the default button lets Enter submit, and focusing the phone box lets the
            // user type at once.
            this.BtnOk.IsDefault = true;
            Keyboard.Focus(this.tbPhone);
        }

       

        private void BtnCancel_OnClick(object sender, RoutedEventArgs e) {


            Dalsavik.Windows.UI.MainWindowTools.PopupsCommands.Close.Execute(null, this);
        }

        private void BtnOk_OnClick(object sender, RoutedEventArgs e) {
            // On a false result nothing happens and the popup stays open. On true,
            // CheckBeginInvokeOnUI runs the close inline if already on the UI thread and queues it
            // there otherwise.
            this.m_element.ValidatePhoneNumber(this.tbPhone.Text, (res) => {
                if (res)
                    DispatcherHelper.CheckBeginInvokeOnUI(() => {
                        Dalsavik.Windows.UI.MainWindowTools.PopupsCommands.Close.Execute(null, this);
                    });
            });

        }
    }
}
