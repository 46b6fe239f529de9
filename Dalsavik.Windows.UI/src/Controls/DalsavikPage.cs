/*
 * A base page built on Grid. It carries an arbitrary Header object as a WPF dependency property,
 * so the header can be bound or styled. It also offers two virtual hooks, Disable and NavigateTo,
 * which do nothing unless a subclass overrides them.
 */
using System.Windows;
using System.Windows.Controls;


namespace Dalsavik.Windows.UI.Controls
{
    public class DalsavikPage
        : Grid
    {
        #region Properties
        public const string HeaderPropertyName = "Header";
        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        #endregion

        #region Header dependency property
        /// <summary>
        /// Registered against DalsavikPage under the "Header" name, so XAML bindings and styles
        /// reach the value through this field as well as through the Header wrapper.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(HeaderPropertyName,
            typeof(object), typeof(DalsavikPage), new UIPropertyMetadata());
        #endregion

        public virtual void Disable()
        {
        }

        public virtual void NavigateTo(object param)
        {
        }
    }
}
