/*
 * Tracks messages awaiting a reply, pairs each with a later message carrying the same MessageID,
 * and reports those left unanswered past a timeout. Outgoing messages go through
 * SendMessageHandler and incoming ones through RcvdMessageHandler. A waiting message is stored
 * under its MessageID with a Deadline. A reply-path message whose ID matches a stored one is
 * joined to it through a shared Transaction, and the stored one is flagged Expired. A background
 * thread started by the constructor sweeps the store every tenth of the timeout, dropping answered
 * entries and handing overdue ones to TimeoutHandler.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Ralvelix.Auto.Contract;


namespace Ralvelix.Connection
{
    public class TimeoutManager
    {
        /// <summary>
        /// The 60 s default stays when the constructor receives zero or a negative value.
        /// </summary>
        private readonly int TimeOutInMSec = 60000;
        private readonly int TimeOutCheckSpan;
        private readonly int RemoveTimeOutCheckSpan;
        /// <summary>
        /// Static, so every TimeoutManager instance locks this same object even though each has its
        /// own WaitReplyMessages; sweeps and handlers of separate instances wait on one another.
        /// </summary>
        private static object syncObj = new object();
        /// <summary>
        /// Keyed by MessageID; holds messages still waiting, plus answered ones not yet swept.
        /// </summary>
        private Dictionary<string, MessageObject> WaitReplyMessages;
        private System.Threading.Thread removeExpiredThread;
        /// <summary>
        /// Public field; when it is unset, overdue messages are removed without any notice.
        /// </summary>
        public Action<MessageObject> TimeoutHandler;
        
        public TimeoutManager(int timeoutInSec)
        {
            // Example: 30 gives 30000 ms and a 3000 ms sweep interval; 0 keeps 60000 ms and a 6000
            // ms interval. Values above 2147483 overflow the product in the default unchecked
            // context.
            if (timeoutInSec > 0)
                TimeOutInMSec = timeoutInSec*1000;//发送消息(如JMS)的队列需要等待反馈
            // else 发布事件(如Send2MessageBroker/RV.Send)并不需要等待反馈
            TimeOutCheckSpan = TimeOutInMSec/10;
            RemoveTimeOutCheckSpan= TimeOutInMSec/10;
            WaitReplyMessages = new Dictionary<string, MessageObject>();

            //后台线程(每TimeOutCheckSpan)处理超时的Message 
            this.removeExpiredThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.RemoveExpiredMessageHandler));
            removeExpiredThread.IsBackground = true;
            // The sweep thread runs for the life of the process; as a background thread it does
            // not keep the process alive.
            removeExpiredThread.Start();
        }

        public int GetMessageCnt()
        {
            return WaitReplyMessages.Count;
        }

        /// <summary>
        /// 必须外部锁定this.WaitReplyMessages对象
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessageHandler(MessageObject msg)
        {
            // Runs for every outgoing message: an empty MessageID gets a new GUID, and CreateTime
            // and Deadline are reset even if they were already set.
            PrepareMessage(msg);
            if (msg.IsPrimary)//发送Primary
            {//只有发送Primary消息需要考虑超时机制与反馈收集机制
                //JMS发布的消息指定了WaitReply属性,第一次发送注意构造MessageID与启动超时Timer   
                if (msg.WaitReply)
                {//JMS第二次发送告知已经Reply过
                    try
                    {
                        // The transaction ID equals the MessageID, which a reply must carry to be
                        // paired with this request.
                        msg.MsgTransaction = new Transaction(msg) { TransactionID = msg.MessageID };
                        lock (syncObj)
                        {
                            // Dictionary.Add throws ArgumentException when a message with this ID
                            // is already waiting; the catch below passes it on to the caller.
                            WaitReplyMessages.Add(msg.MessageID, msg);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                //其他属性都不waitReply
            }
            else//发送Secondary
            {//检查是否存在对应的Primary,如果存在需要绑定,如果不存在则不理会
                try
                {
                    // The lock covers the whole if statement that follows, although there are no
                    // braces.
                    lock (syncObj)
                    if (WaitReplyMessages.ContainsKey(msg.MessageID))
                    {
                        var reqMsg = WaitReplyMessages[msg.MessageID];
                        // Marks the request as answered, so GetMessage stops returning it and the
                        // next sweep removes it without calling TimeoutHandler.
                        reqMsg.Expired = true;

                        reqMsg.MsgTransaction.Secondary = msg;
                        msg.IsPrimary = false;
                        msg.WaitReply = false;
                        // Both messages now share one Transaction that holds the request as
                        // Primary and this message as Secondary.
                        msg.MsgTransaction = reqMsg.MsgTransaction;
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
        }
       
        /// <summary>
        /// 外部锁定this.WaitReplyMessages
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isTopic">是否为Topic消息</param>
        public void RcvdMessageHandler(MessageObject msg, bool isTopic)
        {
            try
            {
                // The non-short-circuit | reads both flags, and either one makes the incoming
                // message a primary; topic messages get a transaction but are stored only when
                // they also wait for a reply.
                if (msg.WaitReply | isTopic)//发送Primary
                {//只需要第一次Rcvd Primary消息,需要考虑超时机制与反馈收集机制
                    msg.IsPrimary = true;
                    msg.MsgTransaction = new Transaction(msg) { TransactionID = msg.MessageID };
                    // Incoming messages skip PrepareMessage, so an empty MessageID stays empty and
                    // such a message is never stored.
                    if (msg.WaitReply && !string.IsNullOrEmpty(msg.MessageID))
                    {   //JMS WaitReply一级入队缓冲,Secondary消息需要用到,在一定时间以后会超时清空Message
                        // The deadline counts from receipt; CreateTime is left as the message
                        // arrived.
                        msg.Deadline = DateTime.Now.AddMilliseconds(TimeOutInMSec);
                        lock (syncObj)
                        {
                            // A second waiting message with the same ID throws ArgumentException
                            // here, and the catch below passes it to the caller.
                            WaitReplyMessages.Add(msg.MessageID, msg);//不需要反馈的Message为了提高处理速度,不进入队列管理集合
                        }
                    }
                }
                else
                {
                    lock (syncObj)
                    if (!string.IsNullOrEmpty(msg.MessageID) && (WaitReplyMessages.ContainsKey(msg.MessageID)))
                    {//查看是否存在Request message
                        var reqMsg = WaitReplyMessages[msg.MessageID];
                        reqMsg.Expired = true;
                        reqMsg.MsgTransaction.Secondary = msg;
                        msg.IsPrimary = false;
                        msg.WaitReply = false;
                        msg.MsgTransaction = reqMsg.MsgTransaction;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
           
        }

        private void RemoveExpiredMessageHandler(Object obj)
        {
            while (true)
            {
                try
                {
                    // Count is read before locking only to skip idle rounds; the removals
                    // themselves run under the lock on a snapshot of the keys.
                    if (WaitReplyMessages.Count > 0)
                    {
                            //遍历移除记录(用MessageID传送，可以在观察过程中实时查看数据接收情况方便诊断)
                            lock (syncObj)
                            {
                                // Taking a snapshot of the keys lets entries be removed inside the
                                // loop without breaking the enumeration.
                                var keys = WaitReplyMessages.Keys.ToList();
                                foreach (var key in keys)
                                {
                                    try
                                    {
                                        var msg = WaitReplyMessages[key];
                                        // Answered entries are removed first, so a reply that
                                        // arrives before the deadline keeps TimeoutHandler from
                                        // being called.
                                        if (msg.Expired)//存在匹配记录
                                            WaitReplyMessages.Remove(key);
                                        else if (msg.Deadline < DateTime.Now)//不存在匹配记录:超时
                                        {
                                            WaitReplyMessages.Remove(key);//一旦存在反馈会先删除记录
                                            // The handler runs on the sweep thread while syncObj
                                            // is held, so a slow handler also holds up both
                                            // message handlers and GetMessage.
                                            if (TimeoutHandler != null)
                                                TimeoutHandler(msg);
                                        }
                                    }
                                    catch (Exception ex) { }
                                }
                            }
                    }
                }
                catch (Exception ex) { }
                finally
                {
                    // Sleeping in finally keeps the interval even after a failure. Example: with a
                    // 30000 ms timeout, an overdue message is found at most about 3000 ms after
                    // its Deadline.
                    System.Threading.Thread.Sleep(RemoveTimeOutCheckSpan);
                }
        }
        }

        /// <summary>
        /// Returns the stored message only while it is unanswered; answered, swept or unknown IDs
        /// give null, and a null msgID throws ArgumentNullException from ContainsKey.
        /// </summary>
        public MessageObject GetMessage(string msgID)
        {
            lock (syncObj)
            if (WaitReplyMessages.ContainsKey(msgID))
            {
                //为了防止系统async调用TimeOutHandler时出现获取不到对应Message的情况
                try
                {
                    var msg = WaitReplyMessages[msgID];
                    if (msg.Expired)
                        return null;
                    else
                        return msg;
                }
                catch { return null; }
            }
            else
                return null;
        }

        #region 所有被提出的Message(event/message+replyRequire)都被视为PrimaryMessage,记录CreateTime并赋予MessageId(Guid)以便Envelop处理
        /// <summary>
        /// SendMessageHandler calls this before registering anything. Example: a 30 s timeout and a
        /// CreateTime of 10:00:00 give a Deadline of 10:00:30.
        /// </summary>
        public void PrepareMessage(MessageObject msg)
        {
            if (string.IsNullOrEmpty(msg.MessageID))
            {
                // Only an empty ID is replaced; an ID already set by the caller is kept, which is
                // how a reply carries its request's ID for pairing.
                msg.MessageID = Guid.NewGuid().ToString();
            }

            msg.CreateTime = DateTime.Now;
            msg.Deadline = msg.CreateTime.AddMilliseconds(TimeOutInMSec);
        }
        #endregion
    }
}
