/*
 * Holds the settings for a serial SECS connection, read from an XML document rooted at
 * SECSConnection. The settings cover baud rate, serial port, device ID, master/slave role, retry
 * count and the T1 to T4 timer values. The connection kind is reported as SEMI, as it is for
 * HsmsConfig. Missing elements leave strings null and numbers 0.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// Secs Connection에 맞게 정보를 추출한 내역을 담고 있는 클래스이다.
    /// </summary>
    [Serializable]
    [XmlRoot("SECSConnection")]
    public class SecsConfig : ConnectionConfig
    {
        public SecsConfig()
            : base()
        {
            // Same as the short default, so an absent DeviceID element gives 0.
            DeviceID = 0;
        }
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // Shared with HsmsConfig, so this value alone does not identify the transport.
            get { return EnumConnectionType.SEMI; }
        }

        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }

        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }

        [XmlElement("LogPath")]
        public string LogPath { get; set; }

        [XmlElement("SECSLibraryFile")]
        public string SECSLibraryFile { get; set; }

        [XmlElement("Baudrate")]
        public int Baudrate { get; set; }

        [XmlElement("DeviceID")]
        public short DeviceID { get; set; }

        [XmlElement("EQPType")]
        public string EQPType { get; set; }

        [XmlElement("AsciiValueAutoFillSpace")]
        public bool AsciiValueAutoFillSpace { get; set; }

        [XmlElement("MasterSlave")]
        public string MasterSlave { get; set; }

        [XmlElement("RetryCount")]
        public int RetryCount { get; set; }

        [XmlElement("SerialPort")]
        public string SerialPort { get; set; }

        /// <summary>
        /// T1 and T2 are doubles, so text such as "0.5" parses, while T3 and T4 below only accept
        /// whole numbers.
        /// </summary>
        [XmlElement("T1")]
        public double T1 { get; set; }

        [XmlElement("T2")]
        public double T2 { get; set; }

        [XmlElement("T3")]
        public int T3 { get; set; }

        [XmlElement("T4")]
        public int T4 { get; set; }
    }
}
