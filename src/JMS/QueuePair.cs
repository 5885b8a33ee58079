using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.JMS
{
    [Serializable]
    [XmlRoot("QueuePair")]
    public class QueuePair
    {
        [XmlAttribute("Name")] //Must have
        public string Name { get; set; }
        [XmlAttribute("ExternalSvr")] //Optional
        public string ExternalService { get; set; }
        [XmlAttribute("IO")]
        public string IoMode { get; set; } //dynamic setting

        /// <summary>
        /// A missing attribute leaves Timeout at 0.
        /// </summary>
        [XmlAttribute("Timeout")]
        public int Timeout { get; set; }
        /// <summary>
        /// Fire&Get/Fire&Forget
        /// </summary>
        [XmlAttribute("Type")]
        public string Type { get; set; }

        /// <summary>
        /// XmlElement on a list puts each &lt;Queue&gt; directly under &lt;QueuePair&gt;, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("Queue")]
        public List<Queue> Queues { get; set; } //only can be compactible with this configuration format

        /// <summary>
        /// Not serialized; stays null until filled from Queues, and the JMS lookups read it.
        /// </summary>
        [XmlIgnore()]
        /// <summary>
        /// 根据xml配置文件Queues集合内赋值 
        /// XmlSerializer之后将由系统删除
        /// </summary>
        public Queue PrimaryQueue { get; set; }
        [XmlIgnore()]
        /// <summary>
        /// 根据xml配置文件Queues集合内赋值 
        /// XmlSerializer之后将由系统删除
        /// </summary>
        public Queue SecondaryQueue { get; set; }
    }
}
