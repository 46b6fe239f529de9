/*
 * Container for radial menu entries, styled by the default style keyed to its own type. Its
 * template button closes the owning RadialItemsControl by setting Show to false. The Position
 * setter derives VisualCenter, the point RadialContextPanel aligns with a circle position, and
 * ItemVisible switches between the Expended and Collapsed visual states.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

#endregion
namespace Dalsavik.Windows.UI.Controls
{
    [TemplateVisualState(Name = "Collapsed", GroupName="ItemVisibility")]
    [TemplateVisualState(Name = "Expended", GroupName = "ItemVisibility")]
    public class RadialMenuItem : HeaderedItemsControl
    {
        private RadialItemsControl m_parent;
        private System.Windows.Controls.Button m_btn;

        static RadialMenuItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (RadialMenuItem),
                                                     new FrameworkPropertyMetadata(typeof (RadialMenuItem)));

        }

        public RadialMenuItem(RadialItemsControl parent)
        {
            m_parent = parent;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            
            // Unhooks the previous template's button first, so a reapplied template does not leave
            // two handlers. The template must contain a Button named PART_Btn, or the subscription
            // below throws.
            if (m_btn != null)
                m_btn.Click -= m_btn_Click;
            m_btn = (System.Windows.Controls.Button)GetTemplateChild("PART_Btn");
            m_btn.Click += m_btn_Click;
        }

        void m_btn_Click(object sender, RoutedEventArgs e)
        {
            m_parent.Show = false;
        }



        #region Position
        public const string PositionPropertyName = "Position";
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register(PositionPropertyName, typeof(ItemPosition), typeof(RadialMenuItem),
                new UIPropertyMetadata(ItemPosition.Left));

        public ItemPosition Position
        {
            get { return (ItemPosition)GetValue(PositionProperty); }
            set
            {
                SetValue(PositionProperty, value);
                // VisualCenter is recomputed only when this CLR setter runs, as in
                // RadialContextPanel.MeasureOverride; setting the dependency property through a
                // binding or style skips it. It reads Height and Width, so set those first. For an
                // item 80 wide and 40 high, Left gives (-20, -20) and Right gives (-80 + 20, -20)
                // = (-60, -20): an anchor half the height in from the chosen side, centred
                // vertically.
                var center = new Vector(0, -this.Height / 2);
                if (value == ItemPosition.Left)
                    center.X = center.Y;
                else
                    center.X = -this.Width - center.Y;
                VisualCenter = center;
            }

        }
        #endregion

        #region  VisualCenter
        public const string VisualCenterPropertyName = " VisualCenter";
        public static readonly DependencyProperty VisualCenterProperty =
            DependencyProperty.Register(VisualCenterPropertyName, typeof(Vector), typeof(RadialMenuItem), new UIPropertyMetadata(new Vector(0,0)));
        public Vector VisualCenter
        {
            get { return (Vector)GetValue(VisualCenterProperty); }
            set { SetValue(VisualCenterProperty, value); }
        }
        #endregion

        #region  ItemVisible
        public const string ItemVisiblePropertyName = "ItemVisible";
        public static readonly DependencyProperty ItemVisibleProperty =
            DependencyProperty.Register(ItemVisiblePropertyName, typeof(bool), typeof(RadialMenuItem),
                                        new UIPropertyMetadata(false, ItemVisiblePropertyChanged));

        private static void ItemVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var mi = d as RadialMenuItem;
            // The state change uses transitions. With the default false, no state is applied until
            // the value first changes.
            VisualStateManager.GoToState(mi, (bool)e.NewValue ? "Expended" : "Collapsed", true);
        }

        public bool ItemVisible
        {
            get { return (bool)GetValue(ItemVisibleProperty); }
            set { SetValue(ItemVisibleProperty, value); }
        }
        #endregion

    }
}
