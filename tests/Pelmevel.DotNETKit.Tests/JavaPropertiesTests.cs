using System.IO;
using Pelmevel.DotNETKit.IO;
using Xunit;

namespace Pelmevel.DotNETKit.Tests
{
    public class JavaPropertiesTests
    {
        [Fact]
        public void ReadsPropertiesFile()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path,
                "# generated\n" +
                "! comment = no\n" +
                "VERSION = 2.4.1\n" +
                "name:Dal\\u0073avik\n" +
                "list   first, \\\n" +
                "       second\n" +
                "path=C:\\\\dir\n" +
                "a\\=b=c\n");

            var properties = new JavaProperties();
            using (var stream = File.OpenRead(path))
            {
                properties.Load(stream);
            }
            File.Delete(path);

            Assert.Equal("2.4.1", properties.GetProperty("VERSION"));
            Assert.Equal("Dalsavik", properties.GetProperty("name"));
            Assert.Equal("first, second", properties.GetProperty("list"));
            Assert.Equal(@"C:\dir", properties.GetProperty("path"));
            Assert.Equal("c", properties.GetProperty("a=b"));
            // The ! line is a comment, so it yields no key.
            Assert.Null(properties.GetProperty("! comment"));
        }
    }
}
