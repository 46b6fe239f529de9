/*
 * Picks the container style for activity list entries: demo conference activities get the demo
 * style, and every other item, null included, gets the details style, both read from one shared
 * resource dictionary.
 */
using Dalsavik.Windows.Common.Helpers;
using Dalsavik.Presentation.Data.Activities;
using System.Windows.Controls;
using System.Windows;

namespace Dalsavik.Windows.UI.DataTemplates
{
    public class ActiviesContainerSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is UIDemoConferenceActivity)
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Activities/ActivitiesContainerTemplates.xaml", "DemoActivityTemplate");
            else
                return ResourceLocator.GetResource<Style>("Dalsavik.Windows.UI", "DataTemplates/Activities/ActivitiesContainerTemplates.xaml", "DetailsActivityTempalte");
        }
    }
}
