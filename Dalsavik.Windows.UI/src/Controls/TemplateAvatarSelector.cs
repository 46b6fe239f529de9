/*
 * Picks ContactTemplate for UIBaseContact items and CounterTemplate for Counter items. It returns
 * null for anything else, so WPF's default template lookup applies.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data;
using Dalsavik.Presentation.ViewModel;


namespace Dalsavik.Windows.UI.Controls
{
  class TemplateAvatarSelector : DataTemplateSelector
  {
    public DataTemplate ContactTemplate{
      get;
      set;
    }
    public DataTemplate CounterTemplate{
      get;
      set;
    }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      if (item is UIBaseContact)
        return ContactTemplate;
      if (item is Counter)
        return CounterTemplate;
      return null;
    }
  }
}
