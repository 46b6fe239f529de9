/*
 * Lays out context-menu children around a fixed centre and animates them between that centre and
 * points on a circle. Setting Show runs Expend or Collapse. Each child's direction is StartAngle
 * plus its index times the spacing from UpdateRenderAngleSpacing, and its distance alternates
 * between Radius and 1.3 times Radius. ArrangeChild gives every child a slot at Center and then
 * animates a TranslateTransform toward the target, so measure and arrange only size the panel and
 * recompute parameters. RadialMenuItem children get ItemsSize, the Left position and an
 * ItemVisible flag that switches their visual state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// A simple Panel implementation that arranges the children on a circular countour.
    /// </summary>
    internal class RadialContextPanel : Panel
    {
        public const string ShowPropertyName = "Show";

        /// <summary>
        /// The current radius that will be used to arrange items. This may be smaller or larger than Radius, depending on
        /// ItemSize and number of items.
        /// </summary>
        private double dRenderRadius = 0;

        /// <summary>
        /// Distance for odd-indexed children, recomputed as 1.3 times dRenderRadius in getParams.
        /// </summary>
        private double dRenderRadiusSecond;

        /// <summary>
        /// The current number of degrees between each children. This may be different from the value passed in AngleSpacing
        /// </summary>
        private double dRenderAngleSpacing = 0;

        /// <summary>
        /// Origin of every child before translation. MeasureOverride sets it to (45, 45), the
        /// middle of the 90 by 90 size it reports.
        /// </summary>
        private Point Center;

        public delegate void OnChildArranged(object sender, UIElement child, double angle);

        public Style ItemStyleLeft { get; set; }
        public Style ItemStyleRight { get; set; }

        /// <summary>
        /// WPF runs this only when Show actually changes, so setting the same value again does not
        /// replay the animation.
        /// </summary>
        private static void ShowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = d as RadialContextPanel;
            if (me.Show)
            {
                me.Expend();
            }
            else
            {
                me.Collapse();
            }
        }

        /// <summary>
        /// Gets or sets an value indicating whether to show.
        /// </summary>
        public bool Show
        {
            get { return (bool) GetValue(ShowProperty); }
            set { SetValue(ShowProperty, value); }
        }

        private double[] Angles = new double[]
                                          {
                                              180,   130,   90,  50,  0,
                                              -50,  -90, -130
                                          };
        private double dXMin = double.MaxValue;
        private double dYMin = double.MaxValue;

        /// <summary>
        /// Length of every expand and collapse move: 200 ms.
        /// </summary>
        Duration duration = new Duration(new TimeSpan(0, 0, 0, 0, 200));

        public RadialContextPanel()
        {
        }

        /// <summary>
        /// Gets or sets the start angle of the first item, relative to a perfect vertical line going up from the center 
        /// of the panel. 0 degrees = pointing up, 90 = pointing right, 180 = pointing down, 270 = pointing left.
        /// </summary>
        [System.ComponentModel.Category("Arrange")]
        [System.ComponentModel.Description(
            @"Sets the angle in degrees where the first item will
            be placed. 0 degrees points to the top.")]
        public double StartAngle
        {
            get { return (double) GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the end angle of the last item, relative to a perfect vertical line going up from the center of the panel. 
        /// 0 degrees = pointing up, 90 = pointing right, 180 = pointing down, 270 = pointing left.
        /// </summary>
        [System.ComponentModel.Category("Arrange")]
        [System.ComponentModel.Description(
             @"Sets the angle in degrees where the last item will be placed. 0 degrees
            points to the top. Note that this will be ignored if AngleSpacing is specified.")]
        public double EndAngle
        {
            get { return (double) GetValue(EndAngleProperty); }
            set { SetValue(EndAngleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the radius in pixels of the circle where items will be positioned on. 
        /// </summary>
        [System.ComponentModel.Category("Arrange")]
        [System.ComponentModel.Description(
            @"Sets the radius of the circle where children will be positioned on.
            Note that the resulting panel might be siginificantly larger.")]
        public double Radius
        {
            get { return (double) GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public Size ItemsSize
        {
            get { return (Size)GetValue(ItemsSizeProperty); }
            set { SetValue(ItemsSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the number of degress to place each Child. 
        /// </summary>
        [System.ComponentModel.Description(
            @"Sets the number of degress between two items. When set to 'auto', children
            will be arranged evenly distributed between StartAngle and EndAngle.")]
        [System.ComponentModel.Category("Arrange")]
        public double AngleSpacing
        {
            get { return (double) GetValue(AngleSpacingProperty); }
            set { SetValue(AngleSpacingProperty, value); }
        }

        /// <summary>
        /// Factor converting degrees to radians
        /// </summary>
        private static double dDegToRad = Math.PI / 180.0;
        /// <summary>
        /// Copies Radius into the render radius and refreshes the spacing. Both measure and arrange
        /// run it.
        /// </summary>
        void RecalcParams()
        {
            dRenderRadius = Radius;
            UpdateRenderAngleSpacing();
        }

        /// <summary>
        /// Width and Height are set before Position because the Position setter computes
        /// VisualCenter from them. The reported size is always 90 by 90, whatever availableSize or
        /// Radius is.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            Center = new Point(45, 45);
            foreach (UIElement child in Children)
            {
                if (child is RadialMenuItem)
                {
                    var radialItem = (RadialMenuItem)child;
                    radialItem.Width = ItemsSize.Width;
                    radialItem.Height = ItemsSize.Height;
                    radialItem.Position = ItemPosition.Left;
                }
            }

            RecalcParams();
            return new Size(90, 90);
        }

        /// <summary>
        /// getParams replaces the angle argument, so only the index decides the direction.
        /// </summary>
        private Vector getRadialVect(double angle, int index)
        {
            double dx = 0;
            double dy = 0;
            getParams(ref angle, ref dx, ref dy, (int) index);
            return new Vector(dx, dy);
        }

        /// <summary>
        /// 0 degrees points up and angles grow clockwise: dx uses the sine and dy the negated
        /// cosine because screen Y grows downward. Even indexes sit at dRenderRadius and odd ones
        /// 30% farther out. For example, with Radius 45, StartAngle 45 and spacing 45, index 0
        /// gives (32, -32). Index 1 gives angle 90, distance 58.5 and (58, 0), because Math.Round
        /// rounds 58.5 to the even 58.
        /// </summary>
        private void getParams(ref double angle, ref double dx, ref double dy, int index)
        {
            angle = (index*dRenderAngleSpacing) + StartAngle;
            dRenderRadiusSecond = dRenderRadius*1.3;
            var dist = (index%2 == 0 ? dRenderRadius : dRenderRadiusSecond);
            dx = Math.Round(dist*Math.Sin(angle*dDegToRad));
            dy = -Math.Round(dist*Math.Cos(angle*dDegToRad));
        }

        private Vector GetChildOffset(UIElement child, double dAngle, int iCurrentChildIndex)
        {
            var tt = new Vector();
            if (child is RadialMenuItem)
            {
                var item = (RadialMenuItem)child;

                double angle = 0, dx = 0, dy = 0;
                getParams(ref angle, ref dx, ref dy, iCurrentChildIndex);
                var heightOffset = this.ItemsSize.Height / 2;
                tt.X = dx - dXMin - item.VisualCenter.X;
                tt.Y = dy - dYMin - item.VisualCenter.Y;
            }
            return tt;
        }

        /// <summary>
        /// Only refreshes the radius and spacing. Children are not arranged here; ArrangeChild,
        /// called from Expend and Collapse, gives them their slots.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (Children == null || Children.Count == 0)
            {
                return finalSize;
            }

            double halfOfSmallerSize = Math.Min(finalSize.Width*0.5, finalSize.Height*0.5);

            RecalcParams();
            return finalSize;
        }

        /// <summary>
        /// Every child is laid out at Center with itemSize, then shifted by its TranslateTransform
        /// by the difference between finalPosition and Center. A RenderTransform of any other type
        /// is replaced. The animation is queued on the dispatcher at Render priority rather than
        /// started inline.
        /// </summary>
        private void ArrangeChild(UIElement element, Point finalPosition, Size itemSize)
        {
            var transform = element.RenderTransform as TranslateTransform;
            var original = Center;

            if (transform == null)
            {
                transform = new TranslateTransform();
                element.RenderTransform = transform;
            }
            element.Arrange(new Rect(original, itemSize));

            var translatePosition = new Point(finalPosition.X - original.X, finalPosition.Y - original.Y);
            Dispatcher.BeginInvoke(new Action<FrameworkElement, Point>(BeginAnimation), DispatcherPriority.Render,
                                   new object[] { element, translatePosition }); 
        }

        public void Expend()
        {
            // Measure is run by hand when it is stale, so ItemsSize, VisualCenter and the spacing
            // are current before any position is computed.
            if (!IsMeasureValid)
            {
                MeasureOverride(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            int iCurrentChildIndex = 0;
            double angle;
            Vector offset, offsetCenter;
            foreach (UIElement child in Children)
            {
                angle = iCurrentChildIndex * dRenderAngleSpacing + StartAngle;
                offset = getRadialVect(angle, iCurrentChildIndex);
                var size = ItemsSize;
                // A plain child is shifted by minus half of ItemsSize so that its centre lands on
                // the circle point. For example, with ItemsSize 50 by 50 and offset (32, -32), the
                // target is (52, -12). A RadialMenuItem uses its VisualCenter instead and is
                // switched to its Expended state.
                offsetCenter = new Vector(-size.Width / 2, -ItemsSize.Height / 2);
                if (child is RadialMenuItem)
                {
                    var item = child as RadialMenuItem;
                    offsetCenter = item.VisualCenter;
                    item.ItemVisible = true;
                }
                ArrangeChild(child, Center + offset + offsetCenter,
                             new Size(ItemsSize.Width, ItemsSize.Height));
                ++iCurrentChildIndex;
            }
        }

        /// <summary>
        /// Moves every child back to Center plus its VisualCenter, or to Center itself for plain
        /// children, and switches RadialMenuItems to Collapsed. The index counter plays no part in
        /// the target.
        /// </summary>
        public void Collapse()
        {
            int iCurrentChildIndex = 0;
            foreach (UIElement child in Children)
            {
                var offset = new Vector(0, 0);
                if (child is RadialMenuItem)
                {
                    var item = child as RadialMenuItem;
                    offset = item.VisualCenter;
                    item.ItemVisible = false;
                }
                ArrangeChild(child, Center + offset, new Size(ItemsSize.Width, ItemsSize.Height));
                ++iCurrentChildIndex;
            }
        }

        /// <summary>
        /// SnapshotAndReplace takes the current animated value and replaces any running animation
        /// with the new one. AccelerationRatio 0.5 speeds the move up over its first half.
        /// </summary>
        void BeginAnimation(FrameworkElement element, Point translatePosition)
        {
            element.RenderTransform.BeginAnimation(TranslateTransform.XProperty,
                                                   new DoubleAnimation(translatePosition.X, duration)
                                                       {
                                                           AccelerationRatio = 0.5
                                                       }, HandoffBehavior.SnapshotAndReplace);
            element.RenderTransform.BeginAnimation(TranslateTransform.YProperty,
                                                   new DoubleAnimation(translatePosition.Y, duration)
                                                       {
                                                           AccelerationRatio = 0.5
                                                       }, HandoffBehavior.SnapshotAndReplace);
        }

        /// <summary>
        /// Update render angle spacing.
        /// Formula: (Max angle - start angle) / (children count - 1)
        /// </summary>
        private void UpdateRenderAngleSpacing()
        {
            // An explicit AngleSpacing wins. With AngleSpacing NaN, 5 children with StartAngle 45
            // and EndAngle 225 get 180 / 4 = 45. If EndAngle is also NaN they spread over the full
            // circle at 360 / 5 = 72, and a single child gets 0. With no children the previous
            // spacing is kept.
            if (Children != null && Children.Count > 0)
            {
                var count = Children.Count - 1;
                if (double.IsNaN(AngleSpacing))
                {
                    if (count >= 1)
                    {
                        if (double.IsNaN(EndAngle))
                        {
                            dRenderAngleSpacing = 360.0/(count + 1.0);
                        }
                        else
                        {
                            dRenderAngleSpacing = (EndAngle - StartAngle) / count;
                        }
                    }
                    else
                    {
                        dRenderAngleSpacing = 0;
                    }
                }
                else
                {
                    dRenderAngleSpacing = AngleSpacing;
                }
            }
        }

        /// <summary>
        /// Default false. Each change calls ShowPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty ShowProperty =
            DependencyProperty.Register("Show", typeof(bool), typeof(RadialContextPanel),
                                        new UIPropertyMetadata(false, new PropertyChangedCallback(ShowPropertyChanged)))
            ;

        /// <summary>
        /// AffectsArrange re-runs arrange, which only recalculates the spacing. Children move to
        /// new angles only on the next Expend or Collapse.
        /// </summary>
        public static readonly DependencyProperty StartAngleProperty =
            DependencyProperty.Register("StartAngle", typeof(double), typeof(RadialContextPanel),
                                        new FrameworkPropertyMetadata(45.0d, FrameworkPropertyMetadataOptions.AffectsArrange));

        public static readonly DependencyProperty EndAngleProperty =
            DependencyProperty.Register("EndAngle", typeof(double), typeof(RadialContextPanel),
                                        new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// AffectsMeasure re-runs MeasureOverride, but children move to the new radius only on the
        /// next Expend or Collapse.
        /// </summary>
        public static readonly DependencyProperty RadiusProperty =
            DependencyProperty.Register("Radius", typeof(double), typeof(RadialContextPanel),
                                        new FrameworkPropertyMetadata(45.0d, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// Has no layout flags. A new size reaches the children at the next measure, or in Expend
        /// when measure is stale.
        /// </summary>
        public static readonly DependencyProperty ItemsSizeProperty =
            DependencyProperty.Register("ItemsSize", typeof(Size), typeof(RadialContextPanel),
                                        new FrameworkPropertyMetadata(new Size(50, 50)));

        /// <summary>
        /// The default is 45 rather than NaN, so the StartAngle/EndAngle spread applies only once
        /// this is set to NaN.
        /// </summary>
        public static readonly DependencyProperty AngleSpacingProperty =
            DependencyProperty.Register("AngleSpacing", typeof(double), typeof(RadialContextPanel),
                                        new FrameworkPropertyMetadata(45.0d, FrameworkPropertyMetadataOptions.AffectsArrange));
   }
}
