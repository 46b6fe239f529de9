using System;
using System.Reflection;
using System.Resources;
using Dalsavik.Presentation.Tools;

namespace Dalsavik.Windows.Common.Localization
{
    /// <summary>
    /// Reads the localized strings of Dalsavik.Windows.Resources (ModelLocals and UILocals) in
    /// the current UI culture, and serves the model layer through IModelLocalizationEngine.
    /// </summary>
    public class LocalizeEngine : IModelLocalizationEngine
    {
        private static readonly Assembly m_resources = Assembly.Load("Dalsavik.Windows.Resources");
        private static readonly ResourceManager m_models = new ResourceManager("Dalsavik.Windows.Resources.ModelLocals", m_resources);
        private static readonly ResourceManager m_ui = new ResourceManager("Dalsavik.Windows.Resources.UILocals", m_resources);

        /// <summary>
        /// Text of a ModelLocals key, or null when the key is unknown.
        /// </summary>
        public static string ModelsLocals(string key)
        {
            return m_models.GetString(key);
        }

        /// <summary>
        /// Text of a UILocals key, or null when the key is unknown.
        /// </summary>
        public static string UILocals(string key)
        {
            return m_ui.GetString(key);
        }

        /// <summary>
        /// Text of a ModelLocals key with param put in its {0}; an unknown key gives the key
        /// itself.
        /// </summary>
        public string Localize(string key, string param = null)
        {
            string text = ModelsLocals(key) ?? key;
            return param == null ? text : String.Format(text, param);
        }
    }
}
