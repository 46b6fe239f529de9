/*
 * Reads the protocol version once from an embedded Java-style properties resource and caches it
 * for later calls.
 */
using System.Reflection;
using Pelmevel.DotNETKit.IO;

namespace Dalsavik.Protobuf.Core
{
    public class ProtocolVersionReader : IProtocolVersionReader
    {
        private string m_protocolVersion;

        public string ReadVersion()
        {
            // The cache counts as empty while the value is null or "", so a missing VERSION entry
            // is read again on every call.
            if (string.IsNullOrEmpty(m_protocolVersion))
            {
                m_protocolVersion = DoRead();
            }
            return m_protocolVersion;
        }

        protected virtual string DoRead()
        {
            var properties = new JavaProperties();
            // Despite its name, the variable holds the resource stream, which the using block then
            // closes.
            var assemblyName = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dalsavik.Protobuf.Protocol.version.properties");
            using(assemblyName)
            {
                properties.Load(assemblyName);
            }
            // Returns the VERSION entry from the embedded resource
            // "Dalsavik.Protobuf.Protocol.version.properties".
            return properties.GetProperty("VERSION");
        }
    }
}
