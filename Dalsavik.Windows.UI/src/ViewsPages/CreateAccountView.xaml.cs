/*
 * Registration page that links its controls to the RegistrationViewModel held as DataContext.
 * Whenever the context changes, it gives the model a post-validation callback. That callback shows
 * an email confirmation popup: confirming calls TryRegister, and cancelling returns focus to the
 * email box. Password boxes copy their text into the model by hand. The email box gets keyboard
 * focus once the page loads. The terms and privacy labels open addresses taken from the
 * application settings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.Ioc;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Windows.UI.Popups;
using Dalsavik.Windows.UI.Properties;

namespace Dalsavik.Windows.UI.ViewsPages
{
    /// <summary>
    /// Logique d'interaction pour CreateAccountView.xaml
    /// </summary>
    public partial class CreateAccountView : DalsavikPage
    {
        public CreateAccountView()
        {
            // Both handlers are attached before the XAML is built, so a DataContext set during
            // InitializeComponent still installs the callback.
            Loaded += new RoutedEventHandler(CreateAccountView_Loaded);
            DataContextChanged += new DependencyPropertyChangedEventHandler(CreateAccountView_DataContextChanged);
            InitializeComponent();
        }

        void CreateAccountView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var model = DataContext as RegistrationViewModel;

            // A context that isn't a RegistrationViewModel gets no callback, and an earlier model
            // keeps the callback it was given.
            if (model != null)
                model.PostValidationCheck = delegate()
                {
                        ConfirmEmailPopup content = new ConfirmEmailPopup();
                        // Read when the callback runs, so the popup shows the email as it is after
                        // validation passes, not as it was when the context was set.
                        content.Email = model.Email;
                        content.OnCreate = () =>
                        {
                            model.TryRegister();
                        };
                        content.OnCancel = () =>
                        {
                            EmailTb.Focus();
                        };
                        UIMessageContent message = new UIMessageContent(content, location.contactlist);
                        message.ShowMessage();
                };
        }

        void CreateAccountView_Loaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(EmailTb);
            
        }

        private void Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // A password box can't be bound; its text is handed to the view model on each change.
            var model = DataContext as RegistrationViewModel;
            if (model != null)
                model.Password = ((PasswordBox)sender).Password;
        }

        private void PasswordCheck_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Same pattern as the password box: the confirmation text goes to PasswordCheck on
            // every change.
            var model = DataContext as RegistrationViewModel;
            if (model != null)
                model.PasswordCheck = ((PasswordBox)sender).Password;
        }

        private void DalsavikTerms_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Process.Start passes the configured address to the shell, which opens it with its
            // default handler, such as a browser for a web link.
            System.Diagnostics.Process.Start(Settings.Default.DalsavikEula);
        }

        private void DalsavikPrivacy_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(Settings.Default.DalsavikPrivacy);
        }
    }
}
