using System.ComponentModel;
using System.Windows;
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Popups;

namespace Dalsavik.Windows.UI.Pages
{
    /// <summary>
    /// Sign-in page, bound to the login view model. The password box can't be bound, so its text
    /// is handed over here, and emptied when the view model clears the password.
    /// </summary>
    public partial class LoginView : DalsavikPage
    {
        public LoginView()
        {
            InitializeComponent();
            Loaded += (sender, e) =>
            {
                Model.PropertyChanged -= Model_PropertyChanged;
                Model.PropertyChanged += Model_PropertyChanged;
            };
            Unloaded += (sender, e) => Model.PropertyChanged -= Model_PropertyChanged;
        }

        private LoginViewModel Model
        {
            get { return ViewModelLocator.Instance.Login; }
        }

        void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == LoginViewModel.PasswordPropertyName && Model.Password == null)
            {
                GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(() => PbPassword.Clear());
            }
        }

        private void PbPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (Model.Password != PbPassword.Password)
            {
                Model.Password = PbPassword.Password;
            }
        }

        /// <summary>
        /// Asks for the address to send a new password to, then confirms the sending.
        /// </summary>
        private void LostPassword_Click(object sender, RoutedEventArgs e)
        {
            var reset = new ResetPaswordPopup();
            reset.Email = Model.UserLogin;
            reset.OnClose = () =>
            {
                if (reset.Reseted)
                {
                    var reseted = new ResetedPaswordPopup();
                    reseted.Email = reset.Email;
                    new UIMessageContent(reseted, location.contactlist).ShowMessage();
                }
            };
            new UIMessageContent(reset, location.contactlist).ShowMessage();
        }
    }
}
