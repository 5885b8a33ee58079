/*
 * Holds an XML-serializable topic subscription: a name, a client ID, and the topic read from a
 * Topic child element.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.JMS
{
    [Serializable]
    [XmlRoot("Subscriber")]
    public class Subscriber
    {
        public string Name { get; set; }
        [XmlElement("Topic")]
        public string TopicName { get; set; }
        public string ClientID { get; set; }

    }
}
