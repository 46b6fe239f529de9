/*
 * Page shown on logout; its Quit button shuts down the whole WPF application, not just the window
 * holding this page.
 */
using System.Windows;

using Dalsavik.Windows.UI.Controls;


namespace Dalsavik.Windows.UI.Pages
{
    /// <summary>
    /// Logique d'interaction pour LogoutView.xaml
    /// </summary>
    public partial class LogoutView : DalsavikPage
    {
        public LogoutView()
        {

          InitializeComponent();
          


        }

        private void Quit_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }
    }
}
