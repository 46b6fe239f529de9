/*
 * Popup that shows a UIMessageAction and uses itself as its DataContext. Invoking
 * DialogButtonCommand stores the command parameter as the result and closes the popup. OnClose
 * then sends that stored result back through the message. If the popup closes by any other route,
 * the stored value is still sent, and it is null when the command never ran.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GalaSoft.MvvmLight.Command;
using Dalsavik.Presentation.Messages;
using Dalsavik.Windows.UI.MainWindowTools;
using GalaSoft.MvvmLight.Threading;
using Dalsavik.Windows.UI.Controls;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>
    public partial class MessagePopup : UserControl, ILayerItem
    {
        private Object m_messageBoxResult;

        private UIMessageAction m_message;
        public UIMessageAction Message
        {
            get { return m_message; }
        }

        private List<Enum> TestActions { get; set; }

        public MessagePopup(UIMessageAction msg)
        {
            m_message = msg;
            this.TestActions = msg.MessageAction.Actions;
            // With the popup as DataContext, the markup can bind to Message and
            // DialogButtonCommand.
            this.DataContext = this;
            InitializeComponent();
        }

        private RelayCommand<object> m_DialogButtonCommand;
        public RelayCommand<object> DialogButtonCommand
        {
            get
            {
                // The command is created on first read and the same instance is returned
                // afterwards.
                return m_DialogButtonCommand
                    ?? (m_DialogButtonCommand = new RelayCommand<object>(
                                          res =>
                                          {
                                              m_messageBoxResult = res;
                                              PopupsCommands.Close.Execute(null, this);
                                          }));
            }
        }


        public void OnClose()
        {
            // A null message sends nothing.
            if (m_message != null)
                m_message.SendResult(this.m_messageBoxResult);
        }
    }
}
