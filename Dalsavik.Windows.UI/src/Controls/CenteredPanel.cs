/*
 * Stacks every child at its natural size, centred on the panel and overlapping the others. The
 * panel requests the widest child's width and the tallest child's height.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    public class CenteredPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            Size desired = new Size();
            foreach (UIElement child in InternalChildren)
            {
                // Children are measured unconstrained, so availableSize is ignored and the panel's
                // request may exceed it.
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                desired.Width = System.Math.Max(desired.Width, child.DesiredSize.Width);
                desired.Height = System.Math.Max(desired.Height, child.DesiredSize.Height);
            }

            // With no children this stays 0 by 0.
            return desired;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                // A child larger than finalSize gets a negative offset and overflows equally on
                // both sides.
                child.Arrange(new Rect(new Point((finalSize.Width - child.DesiredSize.Width) / 2, (finalSize.Height - child.DesiredSize.Height) / 2), child.DesiredSize));
            }

            // Claims the whole slot even when every child is smaller.
            return finalSize;
        }
    }
}
