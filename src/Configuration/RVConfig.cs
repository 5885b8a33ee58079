using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract.Configuration
{
    /// <summary>
    /// RV Connection 설정을 담고 있는 클래스이다.
    /// </summary>
    [Serializable]
    [XmlRoot("RVConnection")]
    public class RVConfig : ConnectionConfig
    {
        /// <summary>
        /// Both subject lists are created here so an RV file without list elements still yields
        /// empty lists.
        /// </summary>
        public RVConfig() : base()
        {
            TargetSubjectList = new List<RVSubject>();
            ListenSubjectList = new List<RVSubject>();
        }

        /// <summary>
        /// Connection Type을 구하는 기능
        /// </summary>
        public override EnumConnectionType ConnectionType
        {
            // Fixed to RV; not written to or read from XML.
            get { return EnumConnectionType.RV; }
        }

        /// <summary>
        /// Connection Name
        /// </summary>
        [XmlElement("Name")]
        public override string Name { get; set; }

        [XmlElement("Service")]
        public string Service { get; set; }

        [XmlElement("Network")]
        public string Network { get; set; }

        [XmlElement("Daemon")]
        public string Daemon { get; set; }

        [XmlElement("MessageFormat")]
        public string MessageFormat { get; set; }

        [XmlElement("LogLevel")]
        public string LogLevel { get; set; }

        [XmlElement("LogPath")]
        public string LogPath { get; set; }

        /// <summary>
        /// XmlArray wraps the entries in a TargetSubjectList element; the item element name is
        /// taken from the RVSubject type.
        /// </summary>
        [XmlArray("TargetSubjectList")]
        public List<RVSubject> TargetSubjectList { get; set; }

        [XmlArray("ListenSubjectList")]
        public List<RVSubject> ListenSubjectList { get; set; }
    }

    /// <summary>
    /// RV Subject 설정
    /// </summary>
    [Serializable]
    [XmlRoot("Subject")]
    public class RVSubject
    {
        /// <summary>
        /// Creates FieldNameList up front so a subject with no fields has an empty list rather than
        /// null.
        /// </summary>
        public RVSubject()
        {
            FieldNameList = new List<Field>();
        }

        [XmlElement("Subject")]
        public string Subject { get; set; }

        /// <summary>
        /// Timeout is a string here, unlike the int timeouts in other configs; nothing parses it in
        /// this class.
        /// </summary>
        [XmlElement("Timeout")]
        public string Timeout { get; set; }

        /// <summary>
        /// Each &lt;FieldName&gt; item holds a Field's Name and NickName elements.
        /// </summary>
        [XmlArrayItem("FieldName")]
        public List<Field> FieldNameList { get; set; }
    }

    /// <summary>
    /// Subject의 Field 정보
    /// </summary>
    public class Field
    {
        /// <summary>
        /// Needed by XmlSerializer to build the FieldName entries of a subject.
        /// </summary>
        public Field() { }

        /// <summary>
        /// NickName is only set for a non-empty value; otherwise it stays null rather than becoming
        /// an empty string.
        /// </summary>
        public Field(string name, string NickName = "")
        {
            Name = name;
            if (!string.IsNullOrEmpty(NickName))
                this.NickName = NickName;
        }

        public string Name { get; set; }

        public string NickName { get; set; }
    }
}
