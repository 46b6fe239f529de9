using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    public class CenteredPanel : Panel
    {
        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                // A child larger than finalSize gets a negative offset and overflows equally on
                // both sides.
                child.Arrange(new Rect(new Point((finalSize.Width - child.DesiredSize.Width) / 2, (finalSize.Height - child.DesiredSize.Height) / 2), child.DesiredSize));
            }

            return finalSize;
        }
    }
}
