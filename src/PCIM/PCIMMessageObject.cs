using Ralvelix.Connection;

namespace Ralvelix.Auto.Contract.PCIM
{
    public class PCIMMessageObject : MessageObject
    {
        //数据字段
        public string CMD { get; set; } //命令 Request / Response / Notice
        public string TYPE { get; set; } //消息类型           Event/Status/Alarm/PPID/Recipe/File
        public EventType EventType { get; set; }
    }
}
