using Dalsavik.Presentation.Messages;

namespace Dalsavik.Windows.UI.Popups
{
    /// <summary>
    /// Asks the main window to show a popup in the layer of the given location.
    /// </summary>
    internal class UIMessageContent : UIMessage
    {
        public UIMessageContent(object content, location postion)
        {
            Content = content;
            Postion = postion;
        }

        public object Content { get; private set; }

        public location Postion { get; private set; }
    }
}
