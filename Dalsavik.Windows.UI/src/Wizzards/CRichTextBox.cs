/*
 * Rich text box that refuses selections: whenever the selection changes and is not empty, it
 * collapses the selection to the document start.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Wizzards
{
    class CRichTextBox : RichTextBox
    {
        public CRichTextBox()
        {
            this.SelectionChanged += Handle;
        }

        private void Handle(object s, RoutedEventArgs e)
        {
            if (!Selection.IsEmpty)
            {
                SelectNone();
            }
        }

        public void SelectNone()
        {
            // If this raises SelectionChanged again, Handle finds the selection empty and stops,
            // so it does not recurse.
            Selection.Select(Document.ContentStart, Document.ContentStart);
        }

    }
}
