/*
 * Confirmation popup that shows an email address after a reset and closes on OK. Email is a
 * notifying property: a new value raises PropertyChanged with EmailPropertyName, and assigning the
 * same value does nothing. OK becomes the default button on load, and clicking it closes the popup
 * before running the optional OnClose callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Dalsavik.Presentation.Messages.Contents;
using Dalsavik.Windows.UI.MainWindowTools;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for ResetedPaswordPopup.xaml
    /// </summary>
    public partial class ResetedPaswordPopup : UserControl, IMessageContent, INotifyPropertyChanged
    {
        public ResetedPaswordPopup()
        {
            InitializeComponent();
            this.Focusable = true;
            this.Loaded += new RoutedEventHandler(ResetPaswordPopup_Loaded);
        }

        void ResetPaswordPopup_Loaded(object sender, RoutedEventArgs e)
        {
            // IsDefault lets the Enter key trigger OK once the popup has loaded.
            BtnOk.IsDefault = true;
        }

        /// <summary>
        /// The <see cref="Email" /> property's name.
        /// </summary>
        public const string EmailPropertyName = "Email";

        private string m_Email;



        public string Email
        {
            get
            {
                return m_Email;
            }

            set
            {
                if (m_Email == value)
                {
                    return;
                }

                m_Email = value;
                RaisePropertyChanged(EmailPropertyName);
            }
        }

        public Action OnClose { get; set; }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            PopupsCommands.Close.Execute(null, this);
            if (OnClose != null) OnClose();

        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The event is raised only when a handler is attached; with no subscribers nothing
        /// happens.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
