/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
    /// <summary>
    /// Interaction logic for PstnPhoneSearch.xaml
    /// </summary>
    public partial class PstnPhoneSearch : UserControl
    {
        public PstnPhoneSearch()
        {
            // Builds the XAML content; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
