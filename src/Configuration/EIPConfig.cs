/*
 * Holds the settings for one EIP connection, read from an XML document whose root element is
 * EIPConnection; each property maps to the child element named in its attribute. The connection
 * kind is not read from the XML but fixed by the class, so whichever class is deserialized decides
 * the type. The constructor sets nothing, so any element missing from the document leaves its
 * string property null and its integer property 0.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// IPLC설정을 위해서 사용하는 설정이다.
    /// </summary>
    [Serializable]
    [XmlRoot("EIPConnection")]
    public class EIPConfig : ConnectionConfig
    {
        public EIPConfig() : base()
        {

        }

        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // The value is always EIP. XmlSerializer skips get-only properties, so this never
            // appears in the XML and can't be overridden there.
            get { return EnumConnectionType.EIP; }
        }
        /// <summary>
        /// Connection Name
        /// </summary>
        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("PLCType")]
        public string PLCType { get; set; }

        [XmlElement("ChannelNo")]
        public string ChannelNo { get; set; }

        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }

        [XmlElement("Protocol")]
        public string Protocol { get; set; }

        [XmlElement("RemoteIP")]
        public string RemoteIP { get; set; }

        /// <summary>
        /// Element text must parse as an int, otherwise deserialization fails; an absent element
        /// leaves 0.
        /// </summary>
        [XmlElement("RemotePort")]
        public int RemotePort { get; set; }

        [XmlElement("Timeout")]
        public int Timeout { get; set; }

        [XmlElement("ConnectInterval")]
        public int ConnectInterval { get; set; }

        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }

        [XmlElement("LogPath")]
        public string LogPath { get; set; }

        [XmlElement("PLCMapFile")]
        public string PLCMapFile { get; set; }

        [XmlElement("WorkflowFile")]
        public string WorkflowFile { get; set; }

        [XmlElement("BlockFlowMapFile")]
        public string BlockFlowMapFile { get; set; }

        [XmlElement("EquipmentList")]
        public string EquipmentList { get; set; }
        
    }
}
