/*
 * Hosts a wizard controller in a fixed 600 by 600 borderless window and closes when the controller
 * raises Exit.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Windows.UI.Wizzards.Controls;

namespace Dalsavik.Windows.UI.Wizzards
{
  /// <summary>
  /// Logique d'interaction pour GetStartedWindows.xaml
  /// </summary>
  public partial class GetStartedWindows : Common.CustomWindow.BorderLessWindow
  {
    public GetStartedWindows(IWizzardControler infos)
      : base()
    {
      MinWidth = 600;
      MinHeight = 600;
      MaxWidth = 600;
      MaxHeight = 600;
      // Set before InitializeComponent so the XAML bindings find the controller.
      DataContext = infos;
      InitializeComponent();
      infos.Exit += infos_Exit;
    }

    void infos_Exit(object sender, System.EventArgs e)
    {
      Close();
    }
  }
}
