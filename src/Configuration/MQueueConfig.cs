using System;
using System.Xml.Serialization;
 

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// MQ 연결을 위한 설정 클래스
    /// </summary>
    [Serializable]
    [XmlRoot("MQConnection")]
    public class MQueueConfig : ConnectionConfig
    {
        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // Type is fixed to MQ; only the Name and the two config strings come from the XML.
            get { return EnumConnectionType.MQ; }
        }

        /// <summary>
        /// Connection Name
        /// </summary>
        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("MQ_Queue_Config")]
        public string QueuesConfig { get; set; }

        /// <summary>
        /// This property shares its name with the base type ConnectionConfig, so inside this class
        /// the bare name refers to the string.
        /// </summary>
        [XmlElement("MQ_Connection_Config")]
        public string ConnectionConfig { get; set; }

        public MQueueConfig():base() { }
    }
}
