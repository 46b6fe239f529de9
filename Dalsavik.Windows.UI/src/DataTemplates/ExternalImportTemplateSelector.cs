/*
 * Chooses the import template from the import type of the view model's external network item.
 * Social and contact imports each come from their own XAML file, and any other import type yields
 * null.
 */
using System.Windows;
using System.Windows.Controls;
using Dalsavik.Presentation.Data.ExternalNetworks;
using Dalsavik.Presentation.ViewModel;
using Dalsavik.Windows.Common.Helpers;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class ExternalImportTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The result of the as-cast is used without a check, so the item must be an
            // ExternalImportViewModel whose ExternalNetworkItem is set.
            var externalItem = item as ExternalImportViewModel;
            switch (externalItem.ExternalNetworkItem.ImportType)
            {
                case ExternalNetworkTypeImport.Social:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ExternalImport/ExternalSocialImportTemplate.xaml", "SocialDataTemplate");
                case ExternalNetworkTypeImport.Contact:
                    return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/ExternalImport/ExternalContactImportTemplate.xaml", "ContactDataTemplate");
            }
            return null;
        }
    }
}
