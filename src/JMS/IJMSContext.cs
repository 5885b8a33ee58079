using Ralvelix.Auto.Contract.Configuration;
using Ralvelix.Auto.Contract.Middleware;

namespace Ralvelix.Auto.Contract.JMS
{
    /// <summary>
    /// JMS Context 정보
    /// </summary>
    public interface IJMSContext : IConnectionContext, IConnectionContextExtensions, IMidContext
    {
        /// <summary>
        /// Async 전송(Asynchronous)
        /// </summary>
        void AsyncSend(JMSMessageObject msg);

        /// <summary>
        /// 동기식 메시지 전송 (Synchronous)
        /// </summary>
        /// <returns>true:수신정상, false:수신실패(Time Out)</returns>
        JMSMessageObject Send(JMSMessageObject sendmsg);

        /// <summary>
        /// 메시지 응답
        /// </summary>
        /// <param name="msg">Reply할 메시지 Object</param>
        void SendReply(JMSMessageObject msg);

        /// <summary>
        /// Connection 설정 정보 셋팅
        /// </summary>
        JMSConnectConfig ConnConfiguration { get; }

        /// <summary>
        /// CorrelationID로메세지가져오기 (Publisher 구조변경으로 인한 추가대응)
        /// </summary>
        /// <param name="queueName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        JMSMessageObject GetMessageByCorrelationID(string queueName, string id);
    }
}
