namespace Dalsavik.Presentation.Configuration
{
    using System.Xml;
    using Dalsavik.Tools.Configuration;

    /// <summary>
    /// The network part of the manifest. No caller reads a value from it yet, so a load keeps
    /// nothing.
    /// </summary>
    public class NetworkInfosSettings : DalsavikSettingsBase
    {
        public override void Load(XmlNode common, XmlNode platform)
        {
        }
    }
}
