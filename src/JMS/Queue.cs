/*
 * Holds an XML-serializable queue entry whose name and direction come from attributes of a Queue
 * element; QueuePair lists these entries.
 */
using Ralvelix.Auto.Contract;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.JMS
{
    [Serializable]
    [XmlRoot("Queue")]
    public class Queue 
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("Direction")]
        public string Direction { get; set; }
    }
}
