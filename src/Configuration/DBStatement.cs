/*
 * Holds an XML-serializable description of a named database statement: its message, operation and
 * entity, the properties involved, and a list of selection conditions, each a prefix, property and
 * operation.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    [Serializable]
    [XmlRoot("statement")]
    public class DBStatement
    {
        public DBStatement() { }
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("message")]
        public string MessageName { get; set; }
        [XmlAttribute("operation")]
        public string Operation { get; set; }
        [XmlAttribute("entity")]
        public string Entity { get; set; }
        /// <summary>
        /// Without XmlArray the wrapper element takes the property name, so each string is a
        /// properties element inside a Properties element.
        /// </summary>
        [XmlArrayItem("properties")]
        public List<string> Properties { get; set; }
        /// <summary>
        /// Each DBSelection is read from a selections element inside a Selections wrapper.
        /// </summary>
        [XmlArrayItem("selections")]
        public List<DBSelection> Selections { get; set; }

    }

    [Serializable]
    [XmlRoot("selection")]
    public class DBSelection
    {
        [XmlElement("pre")]
        public string Pre { get; set; }
        [XmlElement("property")]
        public string Property { get; set; }
        [XmlElement("operation")]
        public string Operation { get; set; }
    }
}
