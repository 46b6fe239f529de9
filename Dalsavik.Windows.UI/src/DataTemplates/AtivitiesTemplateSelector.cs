/*
 * Chooses the list data template for an activity by its runtime type, resolving a keyed template
 * from the XAML dictionary for that activity kind. It uses the same dictionaries and type order as
 * the detail selector, but with keys that lack the Detail part.
 */
using System.Windows;
using System.Windows.Controls;

using Dalsavik.Presentation.Data.Activities;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    class AtivitiesTemplateSelector : DataTemplateSelector
    {
         public override DataTemplate SelectTemplate(object item, DependencyObject container)
         {
             // The first passing type test decides the template, so reordering these branches
             // changes the result for an item that matches several.
             if (item is UIActiveConferenceActivity)
                 return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIActiveConferenceActivityTemplate.xaml", "UIActiveConferenceActivityTemplate");
             else if (item is UIEndedConferenceActivity)
                 return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIEndedConferenceActivityTemplate.xaml", "UIEndedConferenceActivityTemplate");
             else if (item is UIDemoConferenceActivity)
                 return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIConferenceDemoActivityTemplate.xaml", "UIConferenceDemoActivityTemplate");
             else if (item is UIScheduledConferenceActivity)
                 return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/Activities/UIScheduledConferenceActivityTemplate.xaml", "UIScheduledConferenceActivityTemplate");
            
             // Unmatched items, null included, get no template here.
             return null;
         }
    }
}
