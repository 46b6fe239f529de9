/*
 * Chooses a style for each conference panel item by its runtime type: user entries get
 * UserConferenceStyle, insets get InsetStyle, and anything else gets null, so no style is
 * selected.
 */
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.Data.ConferenceUsers;
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.Controls
{
  public class ConferencePanelItemStyleSelector : StyleSelector
  {
    public Style UserConferenceStyle { get; set; }
    public Style InsetStyle { get; set; }

    public override Style SelectStyle(object item, DependencyObject container)
    {
      if (item is UIConferenceBaseUser)
        return UserConferenceStyle;
      else if (item is InsetConference)
        return InsetStyle;
      return null;
    }
  }
}
