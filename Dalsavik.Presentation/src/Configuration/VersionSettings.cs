/*
 * Reads the latest and minimal client versions and an update path from the version element of the
 * manifest's platform node, and raises Changed only when a load differs from the values already
 * held. A missing platform node, element or attribute, or text that is not a version, leaves the
 * matching value null.
 */
namespace Dalsavik.Presentation.Configuration
{
    using System;
    using System.Xml;
    using Dalsavik.Tools.Configuration;

    /// <summary>
    /// The client versions of the manifest's platform node:
    /// &lt;version last="2.1.0" minimal="2.0.0" updatePath="https://..." /&gt;.
    /// </summary>
    public class VersionSettings : DalsavikSettingsBase
    {
        /// <summary>
        /// Raised after a load that changed any value.
        /// </summary>
        public event EventHandler Changed;

        public Version Last { get; private set; }

        public Version Minimal { get; private set; }

        public string UpdatePath { get; private set; }

        public override void Load(XmlNode common, XmlNode platform)
        {
            var last = ReadVersion(platform, "last");
            var minimal = ReadVersion(platform, "minimal");
            var updatePath = ReadAttribute(platform, "version", "updatePath");
            // Version and string compare by value here. Reloading the same manifest raises no
            // event, and neither does a first load that finds nothing while all three values are
            // still null.
            if (last == Last && minimal == Minimal && updatePath == UpdatePath)
            {
                return;
            }

            Last = last;
            Minimal = minimal;
            UpdatePath = updatePath;
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private static Version ReadVersion(XmlNode platform, string attribute)
        {
            Version version;
            // For example, "2.1.0" gives Version 2.1.0, while absent or malformed text gives null
            // instead of throwing.
            return Version.TryParse(ReadAttribute(platform, "version", attribute), out version) ? version : null;
        }
    }
}
