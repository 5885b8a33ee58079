/*
 * Holds the settings for a WCF connection, read from an XML document rooted at WCFConnection. The
 * connection kind is fixed to WCF by the class. Several element names start with a lower-case
 * letter. Absent elements leave strings null and HostPort 0.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// WCF 연결을 위한 설정 클래스
    /// </summary>
    [Serializable]
    [XmlRoot("WCFConnection")]
    public class WcfConfig : ConnectionConfig
    {
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            get { return EnumConnectionType.WCF; }
        }

        /// <summary>
        /// Connection Name
        /// </summary>
        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }

        /// <summary>
        /// XML element names are case-sensitive, so the document must use hostName, hostPort,
        /// binding and contract exactly as written here.
        /// </summary>
        [XmlElement("hostName")]
        public string HostName { get; set; }

        [XmlElement("hostPort")]
        public int HostPort { get; set; }

        [XmlElement("binding")]
        public string Binding { get; set; }

        [XmlElement("contract")]
        public string Contract { get; set; }

        [XmlElement("EndpointConfigurationName")]
        public string EndpointConfigurationName { get; set; }

        [XmlElement("ExtensionServicePath")]
        public string ExtensionServicePath { get; set; }

        public WcfConfig() : base() { }
    }
}
