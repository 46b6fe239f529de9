using System.Windows;
using Dalsavik.Presentation;

namespace Dalsavik.Windows.Loader
{
    /// <summary>
    /// Shown in place of the main window when the server no longer accepts this version.
    /// </summary>
    public partial class UpdateWindow : Window
    {
        public UpdateWindow()
        {
            InitializeComponent();
        }

        private void Update_Click(object sender, RoutedEventArgs e)
        {
            ViewModelLocator.Instance.StatusService.Update();
        }
    }
}
