/*
 * Code-behind for a border-based panel whose content comes from its XAML; the constructor only
 * loads that markup.
 */
using Dalsavik.Presentation;
using Dalsavik.Presentation.ViewModel;

namespace Dalsavik.Windows.UI.Controls
{
  /// <summary>
  /// Interaction logic for ConferenceMeInfos.xaml
  /// </summary>
  public partial class ConferenceMeInfos : System.Windows.Controls.Border
  {
    public ConferenceMeInfos()
    {
      InitializeComponent();
    }
  }
}
