/*
 * Loaded and any AdornerContent change both go through ShowAdorner, which first tears down the
 * current adorner, so at most one adorner exists at a time; Unloaded tears it down. The nested
 * ContentAdorner holds the content as its single visual child and sizes it to the control's
 * rendered size. When no adorner layer can be found, nothing is shown until the next Loaded or
 * content change tries again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Dalsavik.Windows.UI.Adorners
{
    /// <summary>
    /// Content control that shows AdornerContent in an adorner laid over itself, from the time it
    /// is loaded until it is unloaded.
    /// </summary>
    public class AdornedControl : ContentControl
    {
        public static readonly DependencyProperty AdornerContentProperty =
            DependencyProperty.Register("AdornerContent", typeof(FrameworkElement), typeof(AdornedControl),
                new FrameworkPropertyMetadata(null, (d, e) => ((AdornedControl)d).ShowAdorner()));

        private ContentAdorner m_adorner;

        public AdornedControl()
        {
            Loaded += (s, e) => ShowAdorner();
            Unloaded += (s, e) => HideAdorner();
        }

        public FrameworkElement AdornerContent
        {
            get { return (FrameworkElement)GetValue(AdornerContentProperty); }
            set { SetValue(AdornerContentProperty, value); }
        }

        private void ShowAdorner()
        {
            // Removing first keeps repeated calls, such as Loaded after a content change, from
            // stacking adorners.
            HideAdorner();
            var layer = AdornerLayer.GetAdornerLayer(this);
            // The layer is null while the control has no adorner layer above it, for example when
            // the content is set before loading; Loaded retries.
            if (layer == null || AdornerContent == null)
                return;
            m_adorner = new ContentAdorner(this, AdornerContent);
            layer.Add(m_adorner);
        }

        private void HideAdorner()
        {
            if (m_adorner == null)
                return;
            var layer = AdornerLayer.GetAdornerLayer(this);
            if (layer != null)
                layer.Remove(m_adorner);
            // Detaches the content from the old adorner; a WPF visual can have only one parent, so
            // a new ContentAdorner could not add it otherwise.
            m_adorner.Release();
            m_adorner = null;
        }

        /// <summary>
        /// Hosts one element, sized to the adorned control.
        /// </summary>
        private class ContentAdorner : Adorner
        {
            private FrameworkElement m_child;

            public ContentAdorner(UIElement adornedElement, FrameworkElement child)
                : base(adornedElement)
            {
                m_child = child;
                AddVisualChild(child);
            }

            public void Release()
            {
                RemoveVisualChild(m_child);
            }

            protected override int VisualChildrenCount
            {
                get { return 1; }
            }

            protected override Visual GetVisualChild(int index)
            {
                return m_child;
            }

            protected override Size MeasureOverride(Size constraint)
            {
                // Measured and reported at the adorned size so the overlay covers exactly the
                // control.
                m_child.Measure(AdornedElement.RenderSize);
                return AdornedElement.RenderSize;
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                m_child.Arrange(new Rect(finalSize));
                return finalSize;
            }
        }
    }
}
