/*
 * Turns a LoginError value into a template key by its enum name, so each error value that reaches
 * this selector needs a template of the same name in the login errors XAML file.
 */
using Dalsavik.Presentation.Enums;
using Dalsavik.Windows.Common.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace Dalsavik.Windows.UI.DataTemplates
{
    internal class LoginErrorTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null && item is LoginError)
            {
                LoginError loginError = (LoginError)item;
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/LoginError/LoginErrorsDataTemplate.xaml", loginError.ToString());
            }
            else
            {
                // For null or a non-LoginError item, default(LoginError) is the enum's zero value,
                // whose ToString gives that member's name, or "0" if no member equals zero.
                return ResourceLocator.GetResource<DataTemplate>("Dalsavik.Windows.UI", "DataTemplates/LoginError/LoginErrorsDataTemplate.xaml", default(LoginError).ToString());
            }
        }
    }
}
