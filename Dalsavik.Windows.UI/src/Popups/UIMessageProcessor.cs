using System;
using Dalsavik.Presentation.Messages;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Runs Close once the message it watches is outdated, so the popup shown for it goes away.
    /// </summary>
    internal class UIMessageProcessor
    {
        private readonly UIMessage m_Message;

        public UIMessageProcessor(UIMessage message, bool isCommand)
        {
            m_Message = message;
            m_Message.OutDated += Message_OutDated;
        }

        public Action Close { get; set; }

        private void Message_OutDated(object sender, EventArgs e)
        {
            m_Message.OutDated -= Message_OutDated;
            if (Close != null)
                Close();
        }
    }
}
