using System;
using System.Xml.Serialization;
 

namespace Ralvelix.Auto.Contract.Configuration
{ 
    /// <summary>
    /// 각 PLC 설비에 적용된 Block과 Variable에 대해서 정의하는 설정
    /// </summary>
    [Serializable]
    [XmlRoot("Resource")]
    public class ResourceConfig
    {
        /// <summary>
        /// Both values are read from XML attributes on the Resource element, not from child
        /// elements.
        /// </summary>
        [XmlAttribute("resource")]
        public string Resource { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }
    }
}
