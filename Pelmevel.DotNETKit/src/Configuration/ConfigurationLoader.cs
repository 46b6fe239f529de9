namespace Pelmevel.DotNETKit.Configuration
{
    using System.Configuration;

    /// <summary>
    /// Opens configuration files that are not the application's own config file.
    /// </summary>
    public static class ConfigurationLoader
    {
        /// <summary>
        /// Opens the configuration file at the path, with its sections read on demand.
        /// </summary>
        /// <param name="path">Full path of the configuration file.</param>
        /// <returns>Configuration of the file.</returns>
        public static System.Configuration.Configuration LoadConfigurationFileFromName(string path)
        {
            var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = path };
            return ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }
    }
}
