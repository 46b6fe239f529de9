namespace Dalsavik.Presentation.Configuration
{
    using System.Configuration;

    /// <summary>
    /// Section "updateConfiguration" of environment.config:
    /// &lt;updateConfiguration manifestUrl="https://..." /&gt;. Without a manifest URL no update
    /// check is made.
    /// </summary>
    public class UpdateSettings : ConfigurationSection
    {
        private const string ManifestUrlProperty = "manifestUrl";

        [ConfigurationProperty(ManifestUrlProperty)]
        public string ManifestUrl
        {
            get { return (string)this[ManifestUrlProperty]; }
            set { this[ManifestUrlProperty] = value; }
        }
    }
}
