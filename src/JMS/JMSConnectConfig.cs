/*
 * Holds the XML-serializable settings for a message-broker connection. Setting Protocol picks the
 * connection type: STOMP or OPENWIRE, matched without regard to case. Any other value leaves the
 * type as it was, which for a new object is the enum's zero value. HostUri turns the
 * comma-separated Host list into tcp addresses, and HostUriPrefix puts a stomp scheme in front of
 * the failover prefix when STOMP is selected. The lookups find a queue pair by its primary queue
 * name and rely on PrimaryQueue and SecondaryQueue, which XML does not fill, so those must be set
 * before lookups run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.JMS
{
    [Serializable]
    [XmlRoot("JMSConnection")]
    public class JMSConnectConfig : ConnectionConfig
    {
        public JMSConnectConfig()
        {
            QueuePairs = new List<QueuePair>();
            this.Topics = new List<string>();
            this.Subscribers = new List<Subscriber>();
        }
        private EnumConnectionType connectionType;
        public override EnumConnectionType ConnectionType
        {
            get { return this.connectionType; }
        }
        /// <summary>
        /// Used alone for OpenWire or an unset protocol; HostUriPrefix adds the STOMP scheme in
        /// front of it.
        /// </summary>
        private string hostUriPrefix = "failover:";
        private string protocol = "";
        /// <summary>
        /// Stomp/OpenWire
        /// </summary>
        public string Protocol
        {
            get { return protocol; }
            set
            {
                protocol = value;
                // The raw value is stored first, and a null value then throws
                // NullReferenceException at ToUpper; the XML serializer calls this setter, so
                // ConnectionType follows the Protocol element.
                if (protocol.ToUpper() == "STOMP")
                    connectionType = EnumConnectionType.STOMP;
                else if(protocol.ToUpper()=="OPENWIRE")
                    connectionType = EnumConnectionType.OPENWIRE;
            }
        }
        [XmlElement("Host")]
        public string Host { get; set; }
        [XmlIgnore]
        public string HostUriPrefix
        {
            get
            {
                // Example: with STOMP this returns "stomp:failover:"; with OpenWire or an
                // unrecognized protocol it returns "failover:".
                if (connectionType == EnumConnectionType.STOMP)
                    return connectionType.ToString().ToLower() + ":" + hostUriPrefix;
                else
                    return hostUriPrefix;
            }
        }
        
        /// <summary>
        /// Message Broker host Url
        /// </summary>
        [XmlIgnore]
        public string HostUri
        {
            get { return HostURLFormat(); }
        }

        /// <summary>
        /// Kept when the XML has no UserID element.
        /// </summary>
        private string login="guest123";
        [XmlElement("UserID")]
        public string Login
        {
            get { return login; }
            set 
            {
                login = value; 
            }
        }
        /// <summary>
        /// Kept when the XML has no Password element.
        /// </summary>
        private string passcode="<password>";
        [XmlElement("Password")]
        public string Passcode
        {
            get { return passcode; }
            set
            {
                passcode = value;
            }
        }

        [XmlIgnore]
        public string MessageType { get; set; }

      
        /// <summary>
        /// Each topic is a Topic element inside a Topics wrapper; IsNullable lets an item be
        /// written as nil.
        /// </summary>
        [XmlArray("Topics")]
        [XmlArrayItem("Topic",IsNullable=true)]
        public List<string> Topics { get; set; }

        [XmlArray("Subscribers", IsNullable = true)]
        public List<Subscriber> Subscribers { get; set; }

        /// <summary>
        /// No wrapper element: each QueuePair element sits directly under the root.
        /// </summary>
        [XmlElement("QueuePair", IsNullable = true)]
        public List<QueuePair> QueuePairs { get; set; }

        private string HostURLFormat()
        {
            string[] hostArr = this.Host.Split(new char[] { ',' });
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (var h in hostArr)
            {
                // A comma goes before every entry except the first, so there is no trailing
                // separator.
                if (i > 0)
                    sb.Append(",");
                sb.Append(string.Format("{0}://{1}", "tcp", h));
                i++;
            }
            return sb.ToString();
        }

         /// <summary>
        /// 获取应答Queue的配置QueuePair.Name
        /// </summary>
        public string GetResponseQueue(string reqQueue)
        {
            // Case-sensitive comparison, and the first matching pair wins; the result is null when
            // nothing matches, and a pair whose PrimaryQueue is null throws.
            foreach (var pair in this.QueuePairs)
            {
                if (string.Compare(pair.PrimaryQueue.Name, reqQueue) == 0)
                    return pair.SecondaryQueue.Name;
            }
            return null;
        }

        /// <summary>
        /// Uses the same matching as GetResponseQueue but returns the whole pair instead of the
        /// reply queue name.
        /// </summary>
        public QueuePair GetQueuePairByReqQueue(string reqQueue)
        {
            foreach (var pair in this.QueuePairs)
            {
                if (string.Compare(pair.PrimaryQueue.Name, reqQueue) == 0)
                    return pair;
            }
            return null;
        }

    }
}
