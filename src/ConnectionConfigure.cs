using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// 如果 Connection Context没有用到Configure body.Connection Context需要自己解析xmlNode
    /// </summary>
    public class ConnectionConfigure
    {
        public ConnectionConfigure() 
        {
            // Starts as an empty dictionary, so a new instance can take parameters without a null
            // check.
            Parameters = new Dictionary<string, object>();
        }

        /// <summary>
        /// 用于提供Resolve Connect时构造函数所需参数
        /// </summary>
        public System.Collections.Generic.IDictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// 具体的Connection 配置类从此派生如: JMS_Config/RV_Config类
        /// </summary>
        public ConnectionConfig ConnConfiguration { get; set; }
    }
}
