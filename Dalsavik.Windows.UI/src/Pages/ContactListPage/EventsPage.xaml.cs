/*
 * A contact-list tab page built on TabItemFooter. It adds no code beyond loading its XAML, which
 * supplies its content and Footer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Dalsavik.Windows;
using Dalsavik.Windows.UI.Controls;

namespace Dalsavik.Windows.UI.Pages.ContactListPage
{
    /// <summary>
    /// Interaction logic for EventsPage.xaml
    /// </summary>
    public partial class EventsPage
        : TabItemFooter
    {
        public EventsPage()
        {
            InitializeComponent();
        }
    }
}
