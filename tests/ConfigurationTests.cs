/*
 * Deserializes connection settings from literal XML with XmlSerializer. It checks that each config
 * type maps its root element, child elements and attributes onto its properties, and that it
 * reports the expected ConnectionType. It also checks values the JMS config derives from those
 * settings: the host URI built from a comma-separated host list, the protocol prefix, and the
 * queue-pair lookups. Each test builds its own config from a string, so none depends on another.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Ralvelix.Auto.Contract.Configuration;
using Ralvelix.Auto.Contract.JMS;
using Xunit;

namespace Ralvelix.Auto.Contract.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Reads one typed config from an XML string. The root element must be the one the target
        /// type expects, or XmlSerializer throws InvalidOperationException.
        /// </summary>
        private static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        /// <summary>
        /// Each row gives a config type, XML under that type's root element, the name of one
        /// property to read by reflection, its expected text, and the connection type. The HSMS and
        /// SECS rows both expect SEMI as their connection type.
        /// </summary>
        [Theory]
        [InlineData(typeof(DBConfig), "<DBConnection><Name>DB1</Name><providerName>Npgsql</providerName><connectionString>Host=localhost</connectionString></DBConnection>", "ConnectionString", "Host=localhost", EnumConnectionType.DB)]
        [InlineData(typeof(EIPConfig), "<EIPConnection><Name>EIP1</Name><RemotePort>44818</RemotePort></EIPConnection>", "RemotePort", "44818", EnumConnectionType.EIP)]
        [InlineData(typeof(HsmsConfig), "<HSMSConnection><Name>H1</Name><DeviceID>3</DeviceID><T3>45</T3></HSMSConnection>", "DeviceID", "3", EnumConnectionType.SEMI)]
        [InlineData(typeof(MQueueConfig), "<MQConnection><Name>MQ1</Name><MQ_Connection_Config>mq.xml</MQ_Connection_Config></MQConnection>", "ConnectionConfig", "mq.xml", EnumConnectionType.MQ)]
        [InlineData(typeof(PCIMConfig), "<PCIMPort><Name>P1</Name><MessageLibraryFile>pcim.xml</MessageLibraryFile></PCIMPort>", "LibraryFile", "pcim.xml", EnumConnectionType.PCIM)]
        [InlineData(typeof(SecsConfig), "<SECSConnection><Name>S1</Name><T1>0.5</T1></SECSConnection>", "T1", "0.5", EnumConnectionType.SEMI)]
        [InlineData(typeof(WcfConfig), "<WCFConnection><Name>W1</Name><hostPort>8080</hostPort></WCFConnection>", "HostPort", "8080", EnumConnectionType.WCF)]
        public void ConnectionSettingsReadFromTheirRootElement(Type type, string xml, string property, string expected, EnumConnectionType connectionType)
        {
            // Deserializing through the base ConnectionConfig lets Name and ConnectionType be read
            // the same way for every row.
            ConnectionConfig config = (ConnectionConfig)new XmlSerializer(type).Deserialize(new StringReader(xml));

            // Every row's Name ends in 1, so this only confirms that the Name element was read.
            Assert.EndsWith("1", config.Name);
            // The value is formatted with the invariant culture, so T1 compares as 0.5 on any
            // machine. Several element names differ from their property names; for example,
            // MQ_Connection_Config maps to ConnectionConfig and hostPort maps to HostPort.
            Assert.Equal(expected, Convert.ToString(type.GetProperty(property).GetValue(config), CultureInfo.InvariantCulture));
            Assert.Equal(connectionType, config.ConnectionType);
        }

        [Fact]
        public void PLCResourceAndStatementSettingsRead()
        {
            // Repeated PLC elements under the PLCConnection root build the list. The second entry
            // sets only Name and BaudRate.
            PLCConnectionConfig plcs = Read<PLCConnectionConfig>(
                "<PLCConnection><PLC><Name>PLC1</Name><PLCType>Q</PLCType><RemotePort>5001</RemotePort></PLC>"
                + "<PLC><Name>PLC2</Name><BaudRate>9600</BaudRate></PLC></PLCConnection>");
            // Resource settings are read from attributes, not child elements.
            ResourceConfig resource = Read<ResourceConfig>("<Resource resource=\"PLC1\" name=\"GlassInfo\" />");
            // Properties and Selections are wrapper elements that hold lower-case item elements.
            // The statement's own fields are attributes, with message mapping to MessageName.
            DBStatement statement = Read<DBStatement>(
                "<statement Name=\"GetLot\" message=\"LotInfo\" operation=\"select\" entity=\"Lot\">"
                + "<Properties><properties>LOTID</properties><properties>QTY</properties></Properties>"
                + "<Selections><selections><pre>and</pre><property>LOTID</property><operation>=</operation></selections></Selections></statement>");

            Assert.Equal(2, plcs.PLCConnections.Count);
            // Comparing object arrays checks that the port is read as the int 5001 and that this
            // PLC entry reports Melsec as its connection type.
            Assert.Equal(new object[] { "PLC1", "Q", 5001, EnumConnectionType.Melsec },
                new object[] { plcs.PLCConnections[0].Name, plcs.PLCConnections[0].PLCType, plcs.PLCConnections[0].RemotePort, plcs.PLCConnections[0].ConnectionType });
            Assert.Equal(9600, plcs.PLCConnections[1].BaudRate);
            Assert.Equal(new[] { "PLC1", "GlassInfo" }, new[] { resource.Resource, resource.Name });
            Assert.Equal(new[] { "GetLot", "LotInfo", "select", "Lot" }, new[] { statement.Name, statement.MessageName, statement.Operation, statement.Entity });
            Assert.Equal(new[] { "LOTID", "QTY" }, statement.Properties);
            DBSelection selection = Assert.Single(statement.Selections);
            Assert.Equal(new[] { "and", "LOTID", "=" }, new[] { selection.Pre, selection.Property, selection.Operation });
        }

        [Fact]
        public void JMSSettingsReadWithTopicsSubscribersAndQueuePairs()
        {
            // Host holds two comma-separated host:port pairs, and the ampersand in the QueuePair
            // Type attribute is escaped in the XML.
            JMSConnectConfig config = Read<JMSConnectConfig>(
                "<JMSConnection><Name>JMS1</Name><Protocol>Stomp</Protocol><Host>h1:61613,h2:61613</Host><UserID>eqp</UserID>"
                + "<Topics><Topic>EQP.EVENT</Topic></Topics>"
                + "<Subscribers><Subscriber><Name>Sub1</Name><Topic>EQP.EVENT</Topic><ClientID>C1</ClientID></Subscriber></Subscribers>"
                + "<QueuePair Name=\"Lot\" IO=\"Synchronous\" Timeout=\"5\" Type=\"Fire&amp;Get\">"
                + "<Queue Name=\"LOT.REQ\" Direction=\"OUT\" /><Queue Name=\"LOT.REP\" Direction=\"IN\" /></QueuePair></JMSConnection>");

            // A Protocol of Stomp yields the STOMP connection type.
            Assert.Equal(EnumConnectionType.STOMP, config.ConnectionType);
            // The UserID element maps to the Login property.
            Assert.Equal(new[] { "JMS1", "h1:61613,h2:61613", "eqp" }, new[] { config.Name, config.Host, config.Login });
            Assert.Equal(new[] { "EQP.EVENT" }, config.Topics);
            Subscriber subscriber = Assert.Single(config.Subscribers);
            Assert.Equal(new[] { "Sub1", "EQP.EVENT", "C1" }, new[] { subscriber.Name, subscriber.TopicName, subscriber.ClientID });
            QueuePair pair = Assert.Single(config.QueuePairs);
            // IO maps to IoMode and Timeout is read as an int. The escaped Type reads back as
            // Fire&Get.
            Assert.Equal(new object[] { "Lot", "Synchronous", 5, "Fire&Get" }, new object[] { pair.Name, pair.IoMode, pair.Timeout, pair.Type });
            // Queues keep their document order, so the OUT queue comes first and the IN queue
            // second.
            Assert.Equal(new[] { "LOT.REQ", "OUT", "LOT.REP", "IN" },
                new[] { pair.Queues[0].Name, pair.Queues[0].Direction, pair.Queues[1].Name, pair.Queues[1].Direction });
        }

        /// <summary>
        /// Lower-case stomp still yields STOMP and the stomp failover prefix, while OpenWire gets
        /// the plain failover prefix.
        /// </summary>
        [Theory]
        [InlineData("stomp", "stomp:failover:", EnumConnectionType.STOMP)]
        [InlineData("OpenWire", "failover:", EnumConnectionType.OPENWIRE)]
        public void JMSHostUriTakesEveryHostAndThePrefixOfTheProtocol(string protocol, string prefix, EnumConnectionType connectionType)
        {
            JMSConnectConfig config = new JMSConnectConfig { Protocol = protocol, Host = "h1:61616,h2:61616" };

            Assert.Equal("tcp://h1:61616,tcp://h2:61616", config.HostUri);
            Assert.Equal(prefix, config.HostUriPrefix);
            Assert.Equal(connectionType, config.ConnectionType);
        }

        [Fact]
        public void JMSQueueLookupsMatchThePrimaryQueueExactly()
        {
            JMSConnectConfig config = new JMSConnectConfig();
            // The pairs are built in code, with PrimaryQueue and SecondaryQueue set directly
            // instead of read from XML.
            config.QueuePairs.Add(new QueuePair { Name = "Lot", PrimaryQueue = new Queue { Name = "LOT.REQ" }, SecondaryQueue = new Queue { Name = "LOT.REP" } });
            QueuePair eqp = new QueuePair { Name = "Eqp", PrimaryQueue = new Queue { Name = "EQP.REQ" }, SecondaryQueue = new Queue { Name = "EQP.REP" } };
            config.QueuePairs.Add(eqp);

            // Lookups match on the primary queue's name: EQP.REQ finds the Eqp pair and its
            // secondary queue EQP.REP.
            Assert.Equal("EQP.REP", config.GetResponseQueue("EQP.REQ"));
            Assert.Same(eqp, config.GetQueuePairByReqQueue("EQP.REQ"));
            // The match is case-sensitive, and a secondary queue name does not count as a request
            // queue, so both lookups return null.
            Assert.Null(config.GetResponseQueue("eqp.req"));
            Assert.Null(config.GetQueuePairByReqQueue("LOT.REP"));
        }

        [Fact]
        public void RVConfigReadsSubjectsWithTheirFields()
        {
            // Service and each Timeout are read as strings. A FieldName entry may omit its
            // NickName.
            RVConfig config = Read<RVConfig>(
                "<RVConnection><Name>RV1</Name><Service>7500</Service><Network>lo</Network><Daemon>tcp:7500</Daemon>"
                + "<TargetSubjectList><RVSubject><Subject>EQP.TGT</Subject><Timeout>30</Timeout></RVSubject></TargetSubjectList>"
                + "<ListenSubjectList><RVSubject><Subject>EQP.LSN</Subject><Timeout>10</Timeout><FieldNameList>"
                + "<FieldName><Name>LOTID</Name><NickName>Lot</NickName></FieldName><FieldName><Name>QTY</Name></FieldName>"
                + "</FieldNameList></RVSubject></ListenSubjectList></RVConnection>");

            Assert.Equal(EnumConnectionType.RV, config.ConnectionType);
            Assert.Equal(new[] { "RV1", "7500", "lo", "tcp:7500" }, new[] { config.Name, config.Service, config.Network, config.Daemon });
            Assert.Equal("EQP.TGT", config.TargetSubjectList[0].Subject);
            Assert.Equal("30", config.TargetSubjectList[0].Timeout);
            // A subject with no FieldNameList element gets an empty list rather than null.
            Assert.Empty(config.TargetSubjectList[0].FieldNameList);
            RVSubject listen = Assert.Single(config.ListenSubjectList);
            Assert.Equal("EQP.LSN", listen.Subject);
            Assert.Equal("10", listen.Timeout);
            // The list keeps both FieldName entries in document order, including the one without a
            // NickName.
            Assert.Equal(2, listen.FieldNameList.Count);
            Assert.Equal("LOTID", listen.FieldNameList[0].Name);
            Assert.Equal("Lot", listen.FieldNameList[0].NickName);
            Assert.Equal("QTY", listen.FieldNameList[1].Name);
        }
    }
}
