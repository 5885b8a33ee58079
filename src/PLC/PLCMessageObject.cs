/*
 * Message that carries one PLC data block in PLCBlockData, alongside the shared message fields.
 */
using Ralvelix.Connection;
using System.Linq;

namespace Ralvelix.Auto.Contract.PLC
{
    public class PLCMessageObject: MessageObject
    {
        //构造一个指定的Message结构返回直接发送,不需要定义多个类型
        //不同类型并不使用Type from TypeLib定义的消息基类,仅用string类型的Key来进行区分
        public PLCData PLCBlockData { get; set; }
    }
}
