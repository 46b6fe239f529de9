/*
 * A TabItem that adds a Footer slot beside the Header that TabItem already has. The Footer
 * property only wraps GetValue and SetValue on the registered FooterProperty, so bindings and
 * templates can target it like any other dependency property.
 */
using System.Windows;
using System.Windows.Controls;


namespace Dalsavik.Windows.UI.Controls
{
    public class TabItemFooter
        : TabItem
    {
        #region Properties
        public const string FooterPropertyName = "Footer";
        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }
        #endregion

        #region Footer dependency property
        public static readonly DependencyProperty FooterProperty =
            DependencyProperty.Register(FooterPropertyName,
            typeof(object), typeof(TabItemFooter), new UIPropertyMetadata());
        #endregion
    }
}
