/*
 * XAML markup extension giving the path of the resources DLL beside the executing assembly, the
 * file the jump list also takes icons from.
 */
using System;
using System.Windows.Markup;
using System.Reflection;
using System.IO;

namespace Dalsavik.Windows.Loader
{
    public class ApplicationResources : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            string location = Assembly.GetExecutingAssembly().Location;
            return Path.GetDirectoryName(location) + @"\Dalsavik.Windows.Loader.Resources.dll";
        }
    }
}
