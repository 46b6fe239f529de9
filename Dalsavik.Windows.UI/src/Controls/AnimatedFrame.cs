/*
 * A Frame that begins its ContentTransition storyboard on the PART_Contents template element each
 * time a navigation starts, so the content area is animated on navigation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace Dalsavik.Windows.UI.Controls
{
    public class AnimatedFrame : Frame
    {
        #region Dependency properties

        public static readonly DependencyProperty ContentTransitionProperty =
            DependencyProperty.Register("ContentTransition", typeof(Storyboard),
            typeof(AnimatedFrame), new UIPropertyMetadata(null));

        public Storyboard ContentTransition
        {
            get { return (Storyboard)GetValue(ContentTransitionProperty); }
            set { SetValue(ContentTransitionProperty, value); }
        }

        #endregion Dependency properties

        private FrameworkElement _contents;

        public AnimatedFrame()
        {
            Navigating += AnimatedFrame_Navigating;
        }

        void AnimatedFrame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // Nothing runs until a storyboard is set and the template has supplied PART_Contents.
            // The navigation itself is never cancelled or delayed, so the animation plays
            // alongside it.
            if (ContentTransition == null || _contents == null)
                return;
            // A clone is begun, so each navigation runs its own copy and the storyboard held by
            // the property is never started itself.
            var sb = ContentTransition.Clone();
            _contents.BeginStoryboard(sb);
        }

        #region Control Overrides

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The direct cast gives null when the template has no PART_Contents, but throws if
            // that part is not a FrameworkElement.
            _contents = (FrameworkElement)GetTemplateChild("PART_Contents");
            if (_contents != null)
            {
                // Only an element still at the default identity transform gets a TransformGroup
                // holding one TranslateTransform, giving storyboards a translate to animate; a
                // transform set in the template is kept.
                if (_contents.RenderTransform == Transform.Identity)
                {
                    TransformGroup tg = new TransformGroup();
                    tg.Children.Add(new TranslateTransform());
                    _contents.RenderTransform = tg;
                }
            }
        }

        #endregion Control Overrides
    }
}
