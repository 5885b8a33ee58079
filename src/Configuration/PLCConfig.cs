using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// Plc Connection 설정을 담고 있는 클래스을 말한다.
    /// </summary>
    /// 
    [Serializable]
    [XmlRoot("PLCConnection")]
    public class PLCConnectionConfig : ConnectionConfig
    {
        /// <summary>
        /// A public field, not a property, so XmlSerializer still handles it; each PLC element
        /// becomes one entry.
        /// </summary>
        [XmlElement("PLC")]
        public List<PLCConnection> PLCConnections;
         
        /// <summary>
        /// The list is created here so a file with no PLC element gives an empty list, not null.
        /// </summary>
        public PLCConnectionConfig()
        {
            PLCConnections = new List<PLCConnection>();
        }
    }

    /// <summary>
    /// Every PLCConnection reports Melsec, whatever PLCType holds.
    /// </summary>
    public class PLCConnection : ConnectionConfig
    {
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // This value is fixed by the class; changing PLCType in the XML does not change it.
            get { return EnumConnectionType.Melsec; }
        }

        /// <summary>
        /// Connection Name
        /// </summary>
        [XmlElement("Name")]
        public override string Name { get; set; }

        /// <summary>
        /// PLC Type
        /// </summary>
        [XmlElement("PLCType")]
        public string PLCType { get; set; }

        /// <summary>
        /// Sum Check 여부
        /// </summary>
        public bool IsSumCheck { get; set; }

        /// <summary>
        /// MC Format Type
        /// </summary>
        public string MCFormatType { get; set; }

        /// <summary>
        /// Encode Type
        /// </summary>
        public string EncodeType { get; set; }

        /// <summary>
        /// Frame Type
        /// </summary>
        public string FrameType { get; set; }

        /// <summary>
        /// ChannelNo
        /// </summary>
        [XmlElement("ChannelNo")]
        public string ChannelNo { get; set; }


        /// <summary>
        /// Connection Mode
        /// </summary>
        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }


        /// <summary>
        /// Protocol
        /// </summary>
        [XmlElement("Protocol")]
        public string Protocol { get; set; }

        /// <summary>
        /// RemoteIP
        /// </summary>
        [XmlElement("RemoteIP")]
        public string RemoteIP { get; set; }

        /// <summary>
        /// RemotePort
        /// </summary>
        [XmlElement("RemotePort")]
        public int RemotePort { get; set; }

        /// <summary>
        /// Timeout
        /// </summary>
        [XmlElement("Timeout")]
        public int Timeout { get; set; }

        /// <summary>
        /// ConnectInterval
        /// </summary>
        [XmlElement("ConnectInterval")]
        public int ConnectInterval { get; set; }

        /// <summary>
        /// LogLevel
        /// </summary>
        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }

        /// <summary>
        /// LogPath
        /// </summary>
        [XmlElement("LogPath")]
        public string LogPath { get; set; }

        /// <summary>
        /// PLCMapFile
        /// </summary>
        [XmlElement("PLCMapFile")]
        public string PLCMapFile { get; set; }

        /// <summary>
        /// WorkflowFile
        /// </summary>
        [XmlElement("WorkflowFile")]
        public string WorkflowFile { get; set; }

        /// <summary>
        /// BlockFlowMapFile
        /// </summary>
        [XmlElement("BlockFlowMapFile")]
        public string BlockFlowMapFile { get; set; }

        /// <summary>
        /// EquipmentList
        /// </summary>
        [XmlElement("EquipmentList")]
        public string EquipmentList { get; set; }

        /// <summary>
        /// BzoneScanIntervalInMsec
        /// </summary>
        [XmlElement("BzoneScanIntervalInMsec")]
        public int BzoneScanIntervalInMsec { get; set; }

        /// <summary>
        /// WzoneScanIntervalInMsec
        /// </summary>
        [XmlElement("WzoneScanIntervalInMsec")]
        public int WzoneScanIntervalInMsec { get; set; }

        /// <summary>
        /// Serial-port settings sit next to the network ones; a missing element leaves the string
        /// null and the BaudRate 0.
        /// </summary>
        [XmlElement("COMName")]
        public string COMName { get; set; }

        [XmlElement("BaudRate")]
        public int BaudRate { get; set; }

        [XmlElement("Parity")]
        public string Parity { get; set; }
        
    }

    /// <summary>
    /// A separate class from PLCConnection with the same fields apart from the MC-frame and serial
    /// ones; it reports CClinkIEBoard.
    /// </summary>
    public class CClinkIEBoardConnection : ConnectionConfig
    {
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // Fixed per class, like the other connection types.
            get { return EnumConnectionType.CClinkIEBoard; }
        }

        /// <summary>
        /// Connection Name
        /// </summary>
        [XmlElement("Name")]
        public override string Name { get; set; }

        /// <summary>
        /// PLC Type
        /// </summary>
        [XmlElement("PLCType")]
        public string PLCType { get; set; }

        /// <summary>
        /// ChannelNo
        /// </summary>
        [XmlElement("ChannelNo")]
        public string ChannelNo { get; set; }


        /// <summary>
        /// Connection Mode
        /// </summary>
        [XmlElement("ConnectionMode")]
        public string ConnectionMode { get; set; }


        /// <summary>
        /// Protocol
        /// </summary>
        [XmlElement("Protocol")]
        public string Protocol { get; set; }

        /// <summary>
        /// RemoteIP
        /// </summary>
        [XmlElement("RemoteIP")]
        public string RemoteIP { get; set; }

        /// <summary>
        /// RemotePort
        /// </summary>
        [XmlElement("RemotePort")]
        public int RemotePort { get; set; }

        /// <summary>
        /// Timeout
        /// </summary>
        [XmlElement("Timeout")]
        public int Timeout { get; set; }

        /// <summary>
        /// ConnectInterval
        /// </summary>
        [XmlElement("ConnectInterval")]
        public int ConnectInterval { get; set; }

        /// <summary>
        /// LogLevel
        /// </summary>
        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }

        /// <summary>
        /// LogPath
        /// </summary>
        [XmlElement("LogPath")]
        public string LogPath { get; set; }

        /// <summary>
        /// PLCMapFile
        /// </summary>
        [XmlElement("PLCMapFile")]
        public string PLCMapFile { get; set; }

        /// <summary>
        /// WorkflowFile
        /// </summary>
        [XmlElement("WorkflowFile")]
        public string WorkflowFile { get; set; }

        /// <summary>
        /// BlockFlowMapFile
        /// </summary>
        [XmlElement("BlockFlowMapFile")]
        public string BlockFlowMapFile { get; set; }

        /// <summary>
        /// EquipmentList
        /// </summary>
        [XmlElement("EquipmentList")]
        public string EquipmentList { get; set; }

        /// <summary>
        /// BzoneScanIntervalInMsec
        /// </summary>
        [XmlElement("BzoneScanIntervalInMsec")]
        public int BzoneScanIntervalInMsec { get; set; }

        /// <summary>
        /// WzoneScanIntervalInMsec
        /// </summary>
        [XmlElement("WzoneScanIntervalInMsec")]
        public int WzoneScanIntervalInMsec { get; set; }
        
    }
}
