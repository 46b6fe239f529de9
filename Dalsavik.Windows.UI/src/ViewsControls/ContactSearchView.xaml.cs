/*
 * Contact search control that makes Return in the search box act like a click. It moves focus to
 * the search button and then raises Button.ClickEvent on this control with that button as its
 * source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dalsavik.Windows.UI.ViewsControls
{
    /// <summary>
    /// Logique d'interaction pour ContactSearchView.xaml
    /// </summary>
    public partial class ContactSearchView : UserControl
    {
        public ContactSearchView()
        {
            // Set so the control can take keyboard focus itself.
            Focusable = true;
            InitializeComponent();
        }


        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
        }

        private void SearchTB_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                BtnSearch.Focus();
                // The event starts at this control, so only handlers on it or its ancestors see
                // it.
                this.RaiseEvent(new RoutedEventArgs(Button.ClickEvent, this.BtnSearch));
            }
        }

    }
}
