/*
 * Writes a temporary .config file that registers TestSection in configSections, loads it through
 * ConfigurationLoader.LoadConfigurationFileFromName and checks that the section's attributes come
 * back typed: the port given in the XML and, for the attribute left out, its declared default.
 */
using System.Configuration;
using System.IO;
using Pelmevel.DotNETKit.Configuration;
using Pelmevel.DotNETKit.Configuration.Sections;
using Xunit;

namespace Pelmevel.DotNETKit.Tests
{
    public class ConfigurationLoaderTests
    {
        /// <summary>
        /// The file names this type by its assembly-qualified name, so the configuration system can
        /// find it in the test assembly; each property casts the value the base indexer holds for
        /// its attribute.
        /// </summary>
        public class TestSection : XmlConfigurationSection
        {
            [ConfigurationProperty("port", IsRequired = true)]
            public int Port
            {
                get { return (int)this["port"]; }
            }

            /// <summary>
            /// The written XML leaves this attribute out, so the test sees this DefaultValue of
            /// 15000.
            /// </summary>
            [ConfigurationProperty("connectionTimeout", DefaultValue = 15000)]
            public int ConnectionTimeout
            {
                get { return (int)this["connectionTimeout"]; }
            }
        }

        [Fact]
        public void LoadsSectionFromFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            File.WriteAllText(path,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
                "<configuration>\n" +
                "  <configSections>\n" +
                "    <section name=\"testSection\" type=\"" + typeof(TestSection).AssemblyQualifiedName + "\" />\n" +
                "  </configSections>\n" +
                "  <testSection port=\"5222\" />\n" +
                "</configuration>\n");

            var configuration = ConfigurationLoader.LoadConfigurationFileFromName(path);
            var section = configuration.GetSection("testSection") as TestSection;
            File.Delete(path);

            Assert.NotNull(section);
            Assert.Equal(5222, section.Port);
            Assert.Equal(15000, section.ConnectionTimeout);
        }
    }
}
