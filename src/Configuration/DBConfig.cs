/*
 * Holds the XML-serializable settings for a database connection, read from a DBConnection element;
 * its connection type is always DB.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    [Serializable]
    [XmlRoot("DBConnection")]
    public class DBConfig : ConnectionConfig
    {
        public DBConfig() { }
        /// <summary>
        /// Read-only and computed, so XML input cannot change it.
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            get { return EnumConnectionType.DB; }
        }

        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("SQLMapConfigPath")]
        public string SQLMapConfigPath { get; set; }

        [XmlElement("providerName")]
        public string ProviderName { get; set; }

        [XmlElement("connectionString")]
        public string ConnectionString { get; set; }
    }
}
