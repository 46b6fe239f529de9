/*
 * Items control whose generated containers are RadialMenuItems that hold a reference back to it.
 * Show is a plain flag with no change callback here, and a container's button click sets it to
 * false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dalsavik.Windows.UI.Controls
{
    public class RadialItemsControl : ItemsControl
    {
        public const string ShowPropertyName = "Show";

        public static readonly DependencyProperty ShowProperty =
            DependencyProperty.Register(ShowPropertyName, typeof(bool), typeof(RadialItemsControl), new UIPropertyMetadata(false));

        /// <summary>
        /// A routed command to be fired when an item is selected
        /// </summary>
        public static RoutedCommand MenuExecute = new RoutedCommand();

        public RadialItemsControl()
        {
        }

        /// <summary>
        /// Each container receives this control so that its button can reset Show.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadialMenuItem(this);
        }

        public bool Show
        {
            get { return (bool)GetValue(ShowProperty); }
            set { SetValue(ShowProperty, value); }
        }
    }
}
