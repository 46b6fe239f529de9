using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dalsavik.Windows.Common.Helpers
{
    /// <summary>
    /// Finds resources in the compiled XAML resource dictionaries of an assembly. Each
    /// dictionary is loaded once and kept.
    /// </summary>
    public static class ResourceLocator
    {
        private static readonly Dictionary<string, ResourceDictionary> m_dictionaries = new Dictionary<string, ResourceDictionary>();

        /// <summary>
        /// Resource of the given key in the dictionary at xamlPath of assembly, for example
        /// ("Dalsavik.Windows.UI", "/Themes/High/ColorsResources.xaml", "DalsavikRedBrush").
        /// </summary>
        public static T GetResource<T>(string assembly, string xamlPath, string key)
        {
            return (T)GetDictionary(assembly, xamlPath)[key];
        }

        /// <summary>
        /// The first resource of type T in the dictionary at xamlPath of assembly.
        /// </summary>
        public static T GetResource<T>(string assembly, string xamlPath)
        {
            return GetDictionary(assembly, xamlPath).Values.OfType<T>().FirstOrDefault();
        }

        private static ResourceDictionary GetDictionary(string assembly, string xamlPath)
        {
            string uri = "/" + assembly + ";component/" + xamlPath.TrimStart('/');
            lock (m_dictionaries)
            {
                ResourceDictionary dictionary;
                if (!m_dictionaries.TryGetValue(uri, out dictionary))
                {
                    dictionary = (ResourceDictionary)Application.LoadComponent(new Uri(uri, UriKind.Relative));
                    m_dictionaries.Add(uri, dictionary);
                }
                return dictionary;
            }
        }
    }
}
