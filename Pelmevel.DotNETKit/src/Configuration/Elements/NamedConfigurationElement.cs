/*
 * Adds a required key attribute named "name" to configuration elements and exposes base XML
 * deserialization publicly.
 */
using System.Configuration;
using System.Xml;

namespace Pelmevel.DotNETKit.Configuration.Elements
{
    public class NamedConfigurationElement : ConfigurationElement 
    {
        public const string NAME_PROPERTY = "name";

        public NamedConfigurationElement(){}
		public NamedConfigurationElement(string name) 
        {
            Name = name;
		}
		/// <summary>
		/// Being the key, the name tells elements apart within a collection.
		/// </summary>
		[ConfigurationProperty(NAME_PROPERTY, IsKey = true, IsRequired = true)]
		public string Name 
        {
			get { return (string)base[NAME_PROPERTY]; }
			set { base[NAME_PROPERTY] = value; }
		}
		
        public void DeserializeElement(XmlReader reader)
        {
            // False reads the whole element, not only its collection key.
            base.DeserializeElement(reader, false);
        }
    }
}
