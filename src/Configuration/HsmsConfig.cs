/*
 * Holds the settings for an HSMS connection, read from an XML document rooted at HSMSConnection.
 * The settings cover logging, the SECS library file, local and remote IP/port pairs, device ID and
 * T3 to T8 timer values. The connection kind is fixed by the class, not read from the XML.
 * Elements missing from the document leave strings null, integers 0 and booleans false.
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
    [XmlRoot("HSMSConnection")]
    public class HsmsConfig : ConnectionConfig
    {
        public HsmsConfig()
            : base()
        {
            // Explicitly starts at 0, which is also the default for short, so a document without
            // DeviceID yields 0.
            DeviceID = 0;
        }
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // Returns SEMI, the same value as SecsConfig, so a caller must check the runtime class
            // to tell HSMS settings from serial SECS settings.
            get { return EnumConnectionType.SEMI; }
        }

        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }
        [XmlElement("LogPath")]
        public string LogPath { get; set; }
        [XmlElement("SECSLibraryFile")]
        public string SECSLibraryFile { get; set; }
        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }
        [XmlElement("EQPType")]
        public string EQPType { get; set; }
        /// <summary>
        /// Stored as short, so the XML value must lie between -32768 and 32767 or deserialization
        /// fails.
        /// </summary>
        [XmlElement("DeviceID")]
        public short DeviceID { get; set; }

        /// <summary>
        /// XML boolean text is accepted as true, false, 1 or 0.
        /// </summary>
        [XmlElement("AsciiValueAutoFillSpace")]
        public bool AsciiValueAutoFillSpace { get; set; }

        [XmlElement("LocalIP")]
        public string LocalIP { get; set; }

        [XmlElement("LocalPort")]
        public int LocalPort { get; set; }

        [XmlElement("RemoteIP")]
        public string RemoteIP { get; set; }

        [XmlElement("RemotePort")]
        public int RemotePort { get; set; }

        [XmlElement("LinkTest")]
        public int LinkTest { get; set; }

        [XmlElement("T3")]
        public int T3 { get; set; }

        [XmlElement("T5")]
        public int T5 { get; set; }

        [XmlElement("T6")]
        public int T6 { get; set; }

        [XmlElement("T7")]
        public int T7 { get; set; }

        [XmlElement("T8")]
        public int T8 { get; set; }
    }
}
