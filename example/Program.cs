using System;
using System.IO;
using System.Xml.Serialization;
using Ralvelix.Auto.Contract.Configuration;
using Ralvelix.Auto.Contract.PLC;
using Ralvelix.Connection;

namespace Ralvelix.Auto.Contract.Example
{
    /// <summary>
    /// Reads PLC settings, fills a data block, tracks a request and its reply, and writes a log line.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // PLC settings read from XML
            PLCConnectionConfig config;
            using (var reader = File.OpenText(Path.Combine(AppContext.BaseDirectory, "PLCConnection.xml")))
                config = (PLCConnectionConfig)new XmlSerializer(typeof(PLCConnectionConfig)).Deserialize(reader);
            foreach (PLCConnection plc in config.PLCConnections)
                Console.WriteLine("PLC {0}: type {1}, remote port {2}", plc.Name, plc.PLCType, plc.RemotePort);

            // a data block of the first PLC
            PLCData block = new PLCData(config.PLCConnections[0].Name, "GlassInfo");
            block.ItemCollection.Add("GlassID", " G0001 ");
            block.ItemCollection.Add("SlotNo", " 12");
            Console.WriteLine("SlotNo as int: {0}", block.GetItemInt("SlotNo"));
            Console.WriteLine(block);

            // a Primary that waits for a reply, then the Secondary with the same MessageID
            TimeoutManager tracker = new TimeoutManager(30);
            MessageObject request = new MessageObject { MessageName = "S1F1", IsPrimary = true, WaitReply = true };
            tracker.SendMessageHandler(request);
            MessageObject reply = new MessageObject { MessageName = "S1F2", MessageID = request.MessageID };
            tracker.SendMessageHandler(reply);
            Console.WriteLine("Primary {0}: Transaction holds the Secondary {1}: {2}",
                request.MessageID, reply.MessageName, request.MsgTransaction.Secondary == reply);
            Console.WriteLine("GetMessage after the reply: {0}",
                tracker.GetMessage(request.MessageID) == null ? "null" : "still waiting");

            // a log line
            LogFactory.GetLogger("Example").Info("Example", block.Name, reply.MessageName);
            Console.WriteLine("Log file: {0}", Path.Combine(AppContext.BaseDirectory, "logs", "Connections", "Example.log"));
        }
    }
}
