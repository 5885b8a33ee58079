/*
 * Base type for connection settings; subclasses override ConnectionType and Name, and XmlConfig
 * keeps the raw XML node beside the typed values.
 */
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// 所有连接配置类的基类:主要用于每一个Connect实例化时借助于基类间接调函数
    /// </summary>
    public class ConnectionConfig
    {
        /// <summary>
        /// Subclasses that do not override this report UnKnown.
        /// </summary>
        public virtual EnumConnectionType ConnectionType { get { return EnumConnectionType.UnKnown; } }

        /// <summary>
        /// 此xmlNode配置节点主要用于实例化同类型不同实例时与 Configuration_Name相对应从而找到对应的节点
        /// </summary>
        public virtual string Name { get; set; }

        //此XMLNode在Connection Initial的时候需要用到
        public System.Xml.XmlNode XmlConfig { get; set; }
    }
}
