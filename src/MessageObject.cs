/*
 * Base message for the JMS, RV, PCIM, PLC and SECS message types, carrying identity, timing and
 * request/reply pairing state. TimeoutManager fills in MessageID, CreateTime and Deadline. It then
 * links a request and its reply through the Transaction object in MsgTransaction, flagging the
 * request Expired once it is answered.
 */
using System;
using System.Xml.Serialization;

namespace Ralvelix.Auto.Contract
{
    /// <summary>
    /// 所有消息的基类,允许实例化
    /// </summary>
    [Serializable]
    public class MessageObject: ICloneable
    {
        public MessageObject() { this.Timeout = 60; }
        public string MessageID { get; set; }
        public string MessageName { get; set; }
        //使用时用到初始化 在Envelop Create Constructor!
        public DateTime CreateTime { get; set;}
        /// <summary>
        /// //暂时未用到,Deadline取代之 
        /// </summary>
        public int Timeout { get; set; }

        #region 调用方相应增加的属性字段
        /// <summary>
        /// 为了方便client端了解Data的来源CommunicationObject
        /// 在Event中内含有方法调用的参数
        /// </summary>
        public object OrignalMessage { get; set; }
        public string TransactionID { get;set;}
        /// <summary>
        /// Set on a request once its reply is paired; GetMessage then returns null for it and the
        /// next sweep removes it without reporting a timeout.
        /// </summary>
        public bool Expired { get; set; }

        /// <summary>
        ///  底层Event/Message设置此Flag 多数情况下都是Send==需要反馈/Rvd==需要反馈
        /// </summary>
        public bool WaitReply { get; set; }

        /// <summary>
        /// Envelop在初始化时设置为false提供给上层调用 
        /// 大多数情况下此Flag不需要用户指定，由底层程序提供，如JMS/RV 
        /// PLC的default Message set IsPrimary=true
        /// </summary>
        public bool IsPrimary { get; set; }
        
        public Transaction MsgTransaction { get;set;}
        /// <summary>
        /// Settable only inside this assembly; TimeoutManager computes it as the timeout added to
        /// the send or receive time.
        /// </summary>
        public DateTime Deadline { get; internal set; }
        #endregion


        /// <summary>
        /// MemberwiseClone gives a shallow copy, so the clone shares OrignalMessage, MsgTransaction
        /// and any other reference with the source.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
