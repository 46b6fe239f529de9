/*
 * Shows a LoadingContent control as the adorner content, creating a new one each time the
 * control's template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Windows.UI.Adorners.VisualsAdorners;

namespace Dalsavik.Windows.UI.Adorners
{
    public class LoadingAdorner : AdornedControl
    {
        private LoadingContent content;

        public LoadingAdorner()
        {
        }

        public override void OnApplyTemplate()
        {
            content = new LoadingContent();

            AdornerContent = content;
        }

    }
}
