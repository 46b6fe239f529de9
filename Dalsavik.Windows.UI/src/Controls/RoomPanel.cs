/*
 * Provides a transparent canvas that maps a normalised room space onto its pixels, leaving margins
 * and half an avatar's size free around the edges. UpdateTransforms computes the usable room size
 * from the current ActualWidth and ActualHeight and the ConferencePanel margin and avatar sizes,
 * then builds two matrices that are inverses of each other. OnRender can overlay debug guides
 * drawn through ToPanelTransform, so the transforms must be updated before those guides line up.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    class RoomPanel : Canvas
    {
        /// <summary>
        /// Backing field for DisplayDebugInfo; read by OnRender to decide whether to draw the
        /// guides.
        /// </summary>
        private bool m_DisplayDebugInfo;
        internal bool DisplayDebugInfo
        {
            get
            {
                return m_DisplayDebugInfo;
            }
            set
            {
                m_DisplayDebugInfo = value;
                // Forces OnRender to run again so the guides appear or disappear at once.
                InvalidateVisual();
            }
        }

        public RoomPanel()
        {
            // A transparent brush, unlike a null Background, lets the whole canvas area receive
            // hit tests.
            Background = Brushes.Transparent;
        }

        public Matrix ToRoomTransform
        {
            get;
            private set;
        }

        public Matrix ToPanelTransform
        {
            get;
            private set;
        }
        
        public double RenderRoomWidth
        {
            get;
            private set;
        }
        public double RenderRoomHeight
        {
            get;
            private set;
        }

        public void UpdateTransforms()
        {
            // If the reserved margins and avatar exceed the panel, the full size is used instead,
            // so the room size never goes negative.
            RenderRoomWidth = ActualWidth - ConferencePanel.MarginH * 2 - ConferencePanel.AvatarWitdh;
            if (RenderRoomWidth < 0)
            {
                RenderRoomWidth = ActualWidth;
            }
            RenderRoomHeight = ActualHeight - ConferencePanel.MarginVTop - ConferencePanel.MarginVBottom - ConferencePanel.AvatarHeight;
            if (RenderRoomHeight < 0)
            {
                RenderRoomHeight = ActualHeight;
            }


            // Room x = -1 maps to this offset, so an avatar centred there still fits inside the
            // margin.
            double OffsetW = ConferencePanel.AvatarWitdh / 2 + ConferencePanel.MarginH;
            double OffsetH = ConferencePanel.AvatarHeight / 2 + ConferencePanel.MarginVTop;

            double RoomHWidth = RenderRoomWidth / 2;
            double RoomHHeight = RenderRoomHeight / 1;

            // Maps room x in [-1, 1] across the width and room y in [0, 1] upward from the bottom.
            // For example, with a room width of 400 and OffsetW of 50, x = 0 maps to 400/2 + 50 =
            // 250.
            ToPanelTransform = new Matrix(RenderRoomWidth / 2, 0, 0, -RenderRoomHeight / 1, RenderRoomWidth / 2 + OffsetW, RenderRoomHeight + OffsetH);
            // Inverse of ToPanelTransform: panel x = OffsetW maps back to -1, and panel y =
            // OffsetH maps back to 1.
            ToRoomTransform = new Matrix(2 / RenderRoomWidth, 0, 0, -1 / RenderRoomHeight, -(1 + OffsetW / RoomHWidth), 1 + OffsetH / RoomHHeight);
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            if (!DisplayDebugInfo)
                return;


            Pen CoordPen = new Pen(Brushes.Red, 2);
            // Red vertical lines every 0.2 across the room, drawn from y = 0 to y = 1.
            for (double x = -1; x <= 1; x += 0.2)
            {
                Point pt0 = new Point(x, 0);
                Point pt1 = new Point(x, 1);
                pt0 = ToPanelTransform.Transform(pt0);
                pt1 = ToPanelTransform.Transform(pt1);
                dc.DrawLine(CoordPen, pt0, pt1);
            }
            for (double y = 0.0; y <= 1; y += 0.2)
            {
                Point pt0 = new Point(-1, y);
                Point pt1 = new Point(1, y);
                pt0 = ToPanelTransform.Transform(pt0);
                pt1 = ToPanelTransform.Transform(pt1);
                dc.DrawLine(CoordPen, pt0, pt1);
            }

            CoordPen = new Pen(Brushes.Blue, 1);
            // Blue rays every 10 degrees over the upper half circle. They form an ellipse on
            // screen because the x and y scales differ.
            for (double a = 0; a <= Math.PI; a += Math.PI / 18)
            {
                Point pt0 = new Point(0, 0);
                Point pt1 = new Point(Math.Cos(a) * 1, Math.Sin(a) * 1);
                pt0 = ToPanelTransform.Transform(pt0);
                pt1 = ToPanelTransform.Transform(pt1);
                dc.DrawLine(CoordPen, pt0, pt1);
            }




            CoordPen = new Pen(Brushes.Green, 2);

            // Green border in raw panel pixels, not room space, inset 10 on the top, left and
            // right and 50 at the bottom.
            dc.DrawLine(CoordPen, new Point(10, 10), new Point(ActualWidth - 10, 10));
            dc.DrawLine(CoordPen, new Point(ActualWidth - 10, 10), new Point(ActualWidth - 10, ActualHeight - 50));
            dc.DrawLine(CoordPen, new Point(ActualWidth - 10, ActualHeight - 50), new Point(10, ActualHeight - 50));
            dc.DrawLine(CoordPen, new Point(10, ActualHeight - 50), new Point(10, 10));
        }
    }
}
