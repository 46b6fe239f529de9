namespace Pelmevel.DotNETKit.Configuration.Sections
{
    using System.Configuration;

    /// <summary>
    /// Base for configuration sections read from the XML of a configuration file, declared there
    /// under configSections with the type of the subclass.
    /// </summary>
    public abstract class XmlConfigurationSection : ConfigurationSection
    {
    }
}
