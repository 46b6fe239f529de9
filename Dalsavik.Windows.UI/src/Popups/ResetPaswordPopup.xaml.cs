/*
 * Popup that asks for an email address and requests a password reset for it. The Reset button
 * stays disabled until EmailsTool.IsValid accepts the text, and on load it becomes the default
 * button while the box gets keyboard focus. Reset calls ResetPassword on the shared ManagePassword
 * view model, sets Reseted, closes the popup and then runs OnClose. Cancel only closes the popup
 * and runs OnClose, leaving Reseted false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Windows.UI.MainWindowTools;
using Dalsavik.Presentation;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for ResetPaswordPopup.xaml
    /// </summary>
    public partial class ResetPaswordPopup : UserControl, IMessageContent
    {
        public ResetPaswordPopup()
        {
            InitializeComponent();
            this.Focusable = true;
            Reseted = false;
            // The button starts disabled; the TextChanged handler is attached after
            // InitializeComponent, so text set later through Email also re-checks the button.
            BtnReset.IsEnabled = false;
            this.Loaded += new RoutedEventHandler(ResetPaswordPopup_Loaded);
            TbEmail.TextChanged += new TextChangedEventHandler(TbEmail_TextChanged);

        }

        void TbEmail_TextChanged(object sender, TextChangedEventArgs e)
        {
            BtnReset.IsEnabled = EmailsTool.IsValid(TbEmail.Text);
        }

        void ResetPaswordPopup_Loaded(object sender, RoutedEventArgs e)
        {
            BtnReset.IsDefault = true;
            Keyboard.Focus(this.TbEmail);
        }

        /// <summary>
        /// when the email is reseted this field is set to true and the mail is send
        /// </summary>
        public bool Reseted
        {
            get;
            private set;
        }

        public string Email
        {
            get
            {
                return TbEmail.Text;
            }
            set
            {
                TbEmail.Text = value;

                if (value != null)
                    TbEmail.SelectionStart = value.Length;

            }
        }

        public Action OnClose { get; set; }

        private void BtnReset_Click(object sender, RoutedEventArgs e)
        {
            // Writes the box's own text back through Email, which also moves the caret to the end.
            Email = TbEmail.Text;
            ViewModelLocator.Instance.ManagePassword.ResetPassword(this.Email);
            Reseted = true;
            // Reseted is already true when the popup closes and when OnClose runs.
            PopupsCommands.Close.Execute(null, this);
            if (OnClose != null) OnClose();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            PopupsCommands.Close.Execute(null, this);
            if (OnClose != null) OnClose();
        }


    }
}
