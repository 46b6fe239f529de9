/*
 * A TabControl that animates in two ways. On each selection change it begins ContentTransition on
 * the PART_Contents element. It also asks its PART_AnimatedTabPanel to play the staggered header
 * animation. ShowTabs is the single gate for the header animation: the animation runs only once
 * the control is loaded, the panel part has been found and the control is Visible. It is called
 * from Loaded, OnApplyTemplate and visibility changes, so whichever of these completes the
 * conditions starts it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Dalsavik.Windows.UI.Controls
{
    [TemplatePart(Name = "PART_Contents", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_AnimatedTabPanel", Type = typeof(AnimatedTabPanel))]
    public class AnimatedTabControl : TabControl
    {
        private bool _isLoaded;
        private AnimatedTabPanel _animatedTabPanel;
        private FrameworkElement _contents;

        #region Dependency Properties

        public static readonly DependencyProperty ContentTransitionProperty =
        DependencyProperty.Register("ContentTransition", typeof(Storyboard),
        typeof(AnimatedTabControl), new UIPropertyMetadata(null));

        public Storyboard ContentTransition
        {
            get { return (Storyboard)GetValue(ContentTransitionProperty); }
            set { SetValue(ContentTransitionProperty, value); }
        }

        #endregion //Dependency Properties

        /// <summary>
        /// Adds a property-changed callback on Visibility for this type, so the header animation
        /// can replay when the control becomes visible again.
        /// </summary>
        static AnimatedTabControl()
        {
            VisibilityProperty.OverrideMetadata(typeof(AnimatedTabControl), new PropertyMetadata(OnVisibilityPropertyChanged));
        }

        private static void OnVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback also fires on changes to Hidden or Collapsed; ShowTabs ignores those
            // because it requires Visible.
            var atc = (AnimatedTabControl)d;
            atc.ShowTabs();
     
        }

        public AnimatedTabControl()
        {
            // In the designer no load handlers are attached, so _isLoaded stays false and the
            // header animation never starts there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Loaded += AnimatedTabControl_Loaded;
                Unloaded += AnimatedTabControl_Unloaded;
            }
        }

        void AnimatedTabControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Clearing the flag lets the next Loaded event replay the header animation.
            _isLoaded = false;
        }

        #region contents animation

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The storyboard is begun directly, not as a clone, before the base class
                // processes the selection change.
                if (_contents != null && ContentTransition != null)
                    _contents.BeginStoryboard(ContentTransition);
            }

            base.OnSelectionChanged(e);
        }

        #endregion contents animation

        #region Intelligent tab animation

        void AnimatedTabControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;
                ShowTabs();
            }
        }

        private void ShowTabs()
        {
            if (_isLoaded && _animatedTabPanel != null && Visibility == Visibility.Visible)
                _animatedTabPanel.StartAnimation();
        }

        #endregion Intelligent tab animation

        #region Control Overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The panel is looked up with as, so a missing or differently typed part leaves it
            // null and only disables the header animation; PART_Contents uses a direct cast
            // instead.
            _animatedTabPanel = GetTemplateChild("PART_AnimatedTabPanel") as AnimatedTabPanel;
            _contents = (FrameworkElement)GetTemplateChild("PART_Contents");
            if (_contents != null)
            {
                if (_contents.RenderTransform == Transform.Identity)
                {
                    TransformGroup tg = new TransformGroup();
                    tg.Children.Add(new TranslateTransform());
                    _contents.RenderTransform = tg;
                }
            }

            // Covers a template applied or re-applied while the control is already loaded and
            // visible.
            ShowTabs();
        }
        #endregion //Control Overrides
    }
}
