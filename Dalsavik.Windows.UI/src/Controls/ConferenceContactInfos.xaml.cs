/*
 * A Border whose code only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
  public partial class ConferenceContactInfos : Border
  {
    public ConferenceContactInfos()
    {
      InitializeComponent();
    }
  }
}
