namespace Dalsavik.Tools.Configuration
{
    using System.Xml;
    using GalaSoft.MvvmLight;

    /// <summary>
    /// A part of the settings published in the online manifest.
    /// </summary>
    public abstract class DalsavikSettingsBase : ObservableObject
    {
        /// <summary>
        /// Reads this part from the manifest's common and platform nodes; either may be null when
        /// the manifest lacks it.
        /// </summary>
        public abstract void Load(XmlNode common, XmlNode platform);

        protected static string ReadAttribute(XmlNode parent, string element, string attribute)
        {
            var node = parent == null ? null : parent.SelectSingleNode(element + "/@" + attribute);
            return node == null ? null : node.Value;
        }
    }
}
