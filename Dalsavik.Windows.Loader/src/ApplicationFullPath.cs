/*
 * XAML markup extension whose value is the full file path of the executing assembly, computed each
 * time it is evaluated.
 */
using System;
using System.Windows.Markup;
using System.Reflection;

namespace Dalsavik.Windows.Loader
{
    public class ApplicationFullPath : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            string location = Assembly.GetExecutingAssembly().Location;
            return location;
        }
    }
}
