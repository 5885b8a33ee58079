/*
 * Holds the settings for a PCIM connection, read from an XML document rooted at PCIMPort. The
 * connection kind is fixed to PCIM by the class. Two properties, LibraryFile and TimeoutInSec, are
 * bound to XML element names that differ from the property names. Absent elements leave strings
 * null and integers 0.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// Secs Connection에 맞게 정보를 추출한 내역을 담고 있는 클래스이다.
    /// </summary>
    /// 
    [Serializable]
    [XmlRoot("PCIMPort")]
    public class PCIMConfig : ConnectionConfig
    {
        public PCIMConfig() : base()
        {
        }
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            get { return EnumConnectionType.PCIM; }
        }

        [XmlElement("Name")]
        public override string Name { get; set; }

        /// <summary>
        /// This property has no attribute, so XmlSerializer uses the property name EQPType as the
        /// element name.
        /// </summary>
        public string EQPType { get; set; }

        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }
        [XmlElement("LogPath")]
        public string LogPath { get; set; }
        /// <summary>
        /// Bound to the element MessageLibraryFile, so renaming the property leaves the XML mapping
        /// intact, but renaming the attribute text breaks it.
        /// </summary>
        [XmlElement("MessageLibraryFile")]
        public string LibraryFile { get; set; }
        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }

        [XmlElement("LocalIP")]
        public string LocalIP { get; set; }

        [XmlElement("LocalPort")]
        public int LocalPort { get; set; }

        [XmlElement("RemoteIP")]
        public string RemoteIP { get; set; }

        [XmlElement("RemotePort")]
        public int RemotePort { get; set; }

        /// <summary>
        /// Read from the element Timeout.
        /// </summary>
        [XmlElement("Timeout")]
        public int TimeoutInSec { get; set; }

        [XmlElement("ConnectInterval")]
        public int ConnectInterval { get; set; }

        /// <summary>
        /// XML element names are matched exactly, so this one must keep its spelling to read the
        /// same documents.
        /// </summary>
        [XmlElement("ReconnectionAttemptes")]
        public int ReconnectionAttemptes { get; set; }
    }
}
