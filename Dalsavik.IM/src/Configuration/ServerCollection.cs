using System.Configuration;

namespace Dalsavik.IM.Configuration
{
    /// <summary>
    /// The servers of the messaging section, one &lt;add name="..." host="..." port="..."/&gt; each,
    /// keyed by name.
    /// </summary>
    public class ServerCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new Server();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((Server)element).Name;
        }
    }
}
