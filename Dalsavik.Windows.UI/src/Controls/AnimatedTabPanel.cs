/*
 * A TabPanel that hides its tab items when it loads and later plays TransitionAnimation on each of
 * them in turn. StartAnimation queues AnimateItems on the dispatcher. AnimateItems gives each tab
 * a fresh TranslateTransform and its own clone of the storyboard, starting 30 ms after the
 * previous tab's.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Dalsavik.Windows.UI.Controls
{
    public class AnimatedTabPanel : TabPanel
    {
        #region Dependency Properties

        public static readonly DependencyProperty TransitionAnimationProperty =
            DependencyProperty.Register("TransitionAnimation", typeof(Storyboard),
            typeof(AnimatedTabPanel), new UIPropertyMetadata(null));

        public Storyboard TransitionAnimation
        {
            get { return (Storyboard)GetValue(TransitionAnimationProperty); }
            set { SetValue(TransitionAnimationProperty, value); }
        }

        #endregion //Dependency Properties

        public AnimatedTabPanel()
        {
            Loaded += AnimatedTabPanel_Loaded;
        }

        void AnimatedTabPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // When no storyboard is set, the MetroFadeSlideFast resource is used; FindResource
            // throws if no such resource is in scope.
            if (TransitionAnimation == null)
                TransitionAnimation = (Storyboard)FindResource("MetroFadeSlideFast");

            // Every child must be a TabItem, since the foreach cast throws otherwise. Each tab is
            // made fully transparent so it stays hidden until AnimateItems runs.
            foreach (TabItem tab in this.Children)
            {
                if (tab != null)
                {
                    tab.Opacity = 0;
                    tab.SetCurrentValue(OpacityProperty, 0.0);
                }
            }
        }

        private void AnimateItems()
        {
            if (TransitionAnimation == null)
                TransitionAnimation = (Storyboard)FindResource("MetroFadeSlideFast");

            int i = 0;
            foreach (TabItem tab in this.Children)
            {
                if (tab != null)
                {
                    // A fresh transform on each run replaces whatever the tab had, so the
                    // storyboard has a translate to animate.
                    tab.RenderTransform = new TransformGroup
                    {
                        Children = { new TranslateTransform() }
                    };

                    //Animate the items
                    TimeSpan offsetTime = TimeSpan.FromMilliseconds(i*30);
                    // Start times step by 30 ms per non-null tab; with four tabs they begin at 0,
                    // 30, 60 and 90 ms.
                    i++;
                    var tabStoryboard = TransitionAnimation.Clone();
                    tabStoryboard.BeginTime = offsetTime;
                    tab.BeginStoryboard(tabStoryboard);
                }
            }
        }

        internal void StartAnimation()
        {
            // Queued on the dispatcher, so AnimateItems runs after the caller, such as
            // OnApplyTemplate or a visibility callback, has returned.
            this.Dispatcher.BeginInvoke(new System.Action(AnimateItems));
        }
    }
}
