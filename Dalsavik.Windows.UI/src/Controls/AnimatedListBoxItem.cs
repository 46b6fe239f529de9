using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Threading;

namespace Dalsavik.Windows.UI.Controls
{
    public class AnimatedListBoxItem : ListBoxItem
    {
        #region Animate

        public static readonly DependencyProperty AnimateProperty = DependencyProperty.Register("Animate", typeof(bool), typeof(AnimatedListBoxItem), new UIPropertyMetadata(false));

        public const string AnimatePropertyName = "Animate";
        public bool Animate
        {
            get { return (bool)GetValue(AnimateProperty); }
            set { SetValue(AnimateProperty, value); }
        }
        #endregion Animate

        /// <summary>
        /// Indicates that we should animate this container.
        /// </summary>
        internal void Tick()
        {
            // The list box calls this on the UI thread, where CheckBeginInvokeOnUI runs it at once.
            // Setting true and then false gives a trigger on Animate a fresh rising edge on every
            // call. If the value were left true, the next call would cause no change.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    Animate = true;
                    Animate = false;
                });
        }
    }
}
