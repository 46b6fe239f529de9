/*
 * m_crop, in the adorned element's coordinates, is shared by the drag handlers, layout, rendering
 * and BpsCrop. Each thumb drag goes through SetCrop, which clamps the frame and then invalidates
 * arrange, so the thumbs move, and the visual, so the shading is redrawn.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Dalsavik.Windows.UI.Adorners
{
    /// <summary>
    /// Square crop frame over an element: Fill darkens what lies outside the frame, the frame is
    /// dragged to move it and its corner thumb to resize it. CropChanged is raised when a drag
    /// ends; BpsCrop returns the framed part of the element as a bitmap.
    /// </summary>
    public class CroppingAdorner : Adorner
    {
        private const double ThumbSize = 10;
        /// <summary>
        /// Invisible but still hit-testable; it is arranged over the whole frame, so dragging
        /// anywhere inside the frame moves it.
        /// </summary>
        private readonly Thumb m_move = new Thumb { Opacity = 0, Cursor = Cursors.SizeAll };
        private readonly Thumb m_size = new Thumb { Width = ThumbSize, Height = ThumbSize, Cursor = Cursors.SizeNWSE };
        private readonly VisualCollection m_visuals;
        private Rect m_crop;
        private Brush m_fill;

        public event RoutedEventHandler CropChanged;

        public CroppingAdorner(UIElement adornedElement, Rect crop)
            : base(adornedElement)
        {
            m_crop = crop;
            // Makes both thumbs visual children of this adorner; VisualChildrenCount and
            // GetVisualChild expose them to WPF.
            m_visuals = new VisualCollection(this) { m_move, m_size };
            m_move.DragDelta += (s, e) => SetCrop(m_crop.X + e.HorizontalChange, m_crop.Y + e.VerticalChange, m_crop.Width);
            // The larger of the two changes is applied to the side to keep it square: a change of
            // 12 right and 5 down grows it by 12, while -8 and -3 shrinks it by only 3.
            m_size.DragDelta += (s, e) => SetCrop(m_crop.X, m_crop.Y, m_crop.Width + Math.Max(e.HorizontalChange, e.VerticalChange));
            m_move.DragCompleted += OnDragCompleted;
            m_size.DragCompleted += OnDragCompleted;
        }

        public Brush Fill
        {
            get { return m_fill; }
            set
            {
                m_fill = value;
                InvalidateVisual();
            }
        }

        /// <summary>
        /// The framed part of the element as it is rendered, at 96 dpi.
        /// </summary>
        public BitmapSource BpsCrop()
        {
            Size size = AdornedElement.RenderSize;
            var visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(new VisualBrush(AdornedElement), null, new Rect(size));
            }
            // Rounded up and kept at one pixel or more, since the bitmap needs positive
            // dimensions; at 96 dpi one unit is one pixel, so the crop coordinates index pixels
            // directly.
            var bitmap = new RenderTargetBitmap(Math.Max(1, (int)Math.Ceiling(size.Width)), Math.Max(1, (int)Math.Ceiling(size.Height)), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();

            var x = Math.Max(0, (int)m_crop.X);
            var y = Math.Max(0, (int)m_crop.Y);
            // For a 200x150 bitmap and a frame at (120,40) with side 100: min(100, min(80, 110))
            // gives an 80x80 crop; the floor of 1 avoids an empty rectangle.
            var side = Math.Max(1, Math.Min((int)m_crop.Width, Math.Min(bitmap.PixelWidth - x, bitmap.PixelHeight - y)));
            var crop = new CroppedBitmap(bitmap, new Int32Rect(x, y, side, side));
            crop.Freeze();
            return crop;
        }

        /// <summary>
        /// Keeps the frame square and inside the element.
        /// </summary>
        private void SetCrop(double x, double y, double side)
        {
            Size size = AdornedElement.RenderSize;
            // The upper bound uses the current corner, not the new x and y: on a 300x200 element
            // with the frame at (250,50), the side can be at most min(50,150) = 50, and no less
            // than the thumb size.
            side = Math.Max(ThumbSize, Math.Min(side, Math.Min(size.Width - m_crop.X, size.Height - m_crop.Y)));
            x = Math.Max(0, Math.Min(x, size.Width - side));
            y = Math.Max(0, Math.Min(y, size.Height - side));
            m_crop = new Rect(x, y, side, side);
            InvalidateArrange();
            InvalidateVisual();
        }

        private void OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Raised once per finished drag, not on each delta.
            if (CropChanged != null)
                CropChanged(this, new RoutedEventArgs());
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            m_move.Arrange(m_crop);
            // The resize thumb is centered on the frame's bottom-right corner.
            m_size.Arrange(new Rect(m_crop.Right - ThumbSize / 2, m_crop.Bottom - ThumbSize / 2, ThumbSize, ThumbSize));
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Excluding the frame from the element's rectangle leaves only the outside to fill;
            // the white pen outlines both the element edge and the frame.
            var outside = new CombinedGeometry(GeometryCombineMode.Exclude, new RectangleGeometry(new Rect(AdornedElement.RenderSize)), new RectangleGeometry(m_crop));
            drawingContext.DrawGeometry(m_fill, new Pen(Brushes.White, 1), outside);
        }

        protected override int VisualChildrenCount
        {
            get { return m_visuals.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return m_visuals[index];
        }
    }
}
